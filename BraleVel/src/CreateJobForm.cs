using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BraleVel
{
    /// <summary>
    /// Asks for the number, name and description of the GARRAREN project a job is synchronised to.
    /// </summary>
    public class CreateJobForm : XtraForm
    {
        public string jobNumber;
        public string jobName;
        public string jobDescription;

        private readonly TextEdit txtNumber = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit txtName = new TextEdit { Dock = DockStyle.Top };
        private readonly MemoEdit txtDescription = new MemoEdit { Dock = DockStyle.Top, Height = 60 };

        public CreateJobForm()
        {
            Text = "Create Job";
            Size = new System.Drawing.Size(400, 260);
            StartPosition = FormStartPosition.CenterParent;
            var btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { txtDescription, new LabelControl { Text = "Description", Dock = DockStyle.Top }, txtName, new LabelControl { Text = "Name", Dock = DockStyle.Top }, txtNumber, new LabelControl { Text = "Number", Dock = DockStyle.Top }, btnOk });
            // Prefilled from the main form's current job values.
            txtNumber.EditValue = Utils.AppProvider.MainForm.ViewModel.JobNumber;
            txtName.EditValue = Utils.AppProvider.MainForm.ViewModel.JobName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With an empty number or name the click does nothing and the form stays open.
            if (string.IsNullOrWhiteSpace(txtNumber.Text) || string.IsNullOrWhiteSpace(txtName.Text))
                return;
            jobNumber = txtNumber.Text;
            jobName = txtName.Text;
            jobDescription = txtDescription.Text;
            // Setting DialogResult closes a form shown with ShowDialog. The public fields are set
            // only on this path, so they stay null after a cancel.
            DialogResult = DialogResult.OK;
        }
    }
}
