using System.Drawing;
using System.Windows.Forms;
using BraleVel.ViewModels;
using DevExpress.XtraEditors;

namespace BraleVel.Modules
{
    /// <summary>
    /// The account screen: credentials, then the organization and application of one of the
    /// subscriptions that Login lists.
    /// </summary>
    public class Login : BaseModule
    {
        public LoginViewModel ViewModel => mvvmContext.GetViewModel<LoginViewModel>();
        private bool IsBindingInitialized;

        /// <summary>
        /// Editors run from x 140 to 400, which leaves the Login button at 410 just right of the
        /// password box.
        /// </summary>
        public TextEdit txtUsername = new TextEdit { Location = new Point(140, 54), Width = 260 };
        public TextEdit txtPassword = new TextEdit { Location = new Point(140, 84), Width = 260 };
        public SimpleButton btnLogin = new SimpleButton { Location = new Point(410, 82), Text = "Login" };
        public LookUpEdit lkpOrganization = new LookUpEdit { Location = new Point(140, 124), Width = 260 };
        public LookUpEdit lkpApplication = new LookUpEdit { Location = new Point(140, 154), Width = 260 };
        public SimpleButton btnSave = new SimpleButton { Location = new Point(140, 190), Text = "Save" };

        public Login() : base(typeof(LoginViewModel))
        {
            lblTitle.Text = "Account";
            AddCaption("User Name", 54);
            AddCaption("Password", 84);
            AddCaption("Organization", 124);
            AddCaption("Application", 154);
            // Masking is set on the editor's inner TextBox. When the first child control is not a
            // TextBox, the flag is not applied.
            if (txtPassword.Controls[0] is TextBox box) box.UseSystemPasswordChar = true;
            // A subscription row is the organization: its org.name is shown and the row itself is the value.
            lkpOrganization.Properties.DisplayMember = "org.name";
            lkpApplication.Properties.DisplayMember = "name";
            Controls.AddRange(new Control[] { txtUsername, txtPassword, btnLogin, lkpOrganization, lkpApplication, btnSave });
        }

        private void AddCaption(string text, int y)
        {
            // Captions start at x 20 and sit 3 pixels below their editor's top. For example, the
            // "User Name" caption for the editor at y 54 lands at y 57.
            Controls.Add(new LabelControl { Text = text, Location = new Point(20, y + 3) });
        }

        public override void InitViewModel()
        {
            // The flag keeps the handlers and command bindings from being attached twice when
            // InitViewModel runs again. A second pass would push each edit and organization change
            // to the view model twice.
            if (!IsBindingInitialized)
            {
                InitBindings();
                BindCommands();
            }
        }

        private void BindCommands()
        {
            mvvmContext.BindCommand<LoginViewModel>(btnLogin, x => x.Login());
            mvvmContext.BindCommand<LoginViewModel>(btnSave, x => x.Save());
        }

        private void InitBindings()
        {
            var fluent = mvvmContext.OfType<LoginViewModel>();
            // Text is copied on every edit, so the view model always holds what is currently
            // typed.
            txtUsername.EditValueChanged += (s, e) => ViewModel.Username = txtUsername.Text;
            txtPassword.EditValueChanged += (s, e) => ViewModel.Password = txtPassword.Text;
            // Login fills Subscriptions (OrganizationList stays empty), so the organizations are its rows.
            fluent.SetBinding(lkpOrganization.Properties, p => p.DataSource, x => x.Subscriptions);
            fluent.SetBinding(lkpApplication.Properties, p => p.DataSource, x => x.ApplicationList);
            lkpOrganization.EditValueChanging += (s, e) =>
            {
                // EditValueChanging fires before the lookup commits the new row, so the view model
                // gets both the old and new value in e. The chosen application belonged to the old
                // organization, so it is cleared.
                ViewModel.OrganizationChanged(s, e);
                // OrganizationChanged refills ApplicationList in place, so the lookup reads it again.
                lkpApplication.EditValue = null;
                lkpApplication.Properties.DataSource = ViewModel.ApplicationList;
            };
            lkpApplication.EditValueChanging += ViewModel.ApplicationChanged;

            IsBindingInitialized = true;
        }
    }
}
