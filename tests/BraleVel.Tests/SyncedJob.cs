using System.Reflection;
using System.Windows.Forms;
using Autodesk.Fabrication;
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraEditors;
using Xunit;

namespace BraleVel.Tests;

[CollectionDefinition("synced job")]
public class SyncedJobCollection : ICollectionFixture<SyncedJob> { }

/// <summary>
/// The sample job tied to a new GARRAREN project by Job Items' Sync Now, as a user does it (job number J-1001,
/// every service type ticked); the job's "GARRAREN Guid" is emptied again afterwards.
/// </summary>
public class SyncedJob : IDisposable
{
    public const string Org = "a1c90f00-0000-4000-8000-00000000b001";
    public string Guid { get; }
    public string Header { get; }   // the main form's header after the sync

    public SyncedJob()
    {
        var job = Open<JobDetails>(ModuleType.JobDetails);
        Ui.Answering(() => Ui.Field<SimpleButton>(job, "btnSyncNow").PerformClick());
        Guid = Tag.Value;
        Header = Ui.Field<LabelControl>(Utils.AppProvider.MainForm, "lblHeader").Text;
    }

    public static CustomJobDataStringValue Tag => (CustomJobDataStringValue)Job.Info.Custom.Single(x => x.Data.Description == "GARRAREN Guid");

    /// <summary>A shown main form on the given module; any open draft of the job is set aside first.</summary>
    public T Open<T>(ModuleType module, bool newDraft = false) where T : Control
    {
        if (newDraft && DatabaseClient.GetRfq(Guid).id != 0)
            DatabaseClient.MarkRFQSent(DatabaseClient.GetRfq(Guid).id);
        var form = Addin.Start();
        form.Show();
        form.ViewModel.SelectModule(module);
        Application.DoEvents();
        return (T)form.ViewModel.SelectedModule;
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Close();
        Tag.Value = string.Empty;
        Job.Save();
    }
}

/// <summary>Reaches a screen's controls and answers the modal forms it opens, as the user would.</summary>
public static class Ui
{
    public static List<Form> Answered { get; } = new();

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

    public static void Call(object owner, string name, params object[] args) =>
        owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

    /// <summary>The one screen in the main form's container.</summary>
    public static Control Screen(MainForm form) => Field<Panel>(form, "container").Controls.Cast<Control>().Single();

    /// <summary>Clicks the main form's navigation entry of that text.</summary>
    public static void Navigate(MainForm form, string text) =>
        Call(form, "Navigate", Field<TreeView>(form, "navigation").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Prepend(n)).Single(n => n.Text == text).Tag);

    /// <summary>Runs the action while a timer types the file name into the save-file dialog it opens and saves.</summary>
    public static void SavingAs(string fileName, Action action)
    {
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.GetType().Name == "DialogForm");   // Mono's file dialog
            if (dialog == null) return;
            timer.Stop();
            var controls = All(dialog).ToList();
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        };
        timer.Start();
        action();
    }

    static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));

    /// <summary>Runs the action while a timer fills and confirms the create-job, services, new-RFQ and history forms.</summary>
    public static void Answering(Action action)
    {
        Answered.Clear();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !Answered.Contains(f)).ToList())
            {
                if (form is CreateJobForm create)
                {
                    Field<TextEdit>(create, "txtNumber").EditValue = "J-1001";
                    Field<TextEdit>(create, "txtName").EditValue = "Harbor Medical Center";
                    Call(create, "btnOk_Click", null, EventArgs.Empty);
                }
                else if (form is ServiceTypesForm services)
                {
                    services.services.ForEach(x => x.IsSelected = true);
                    services.DialogResult = DialogResult.OK;
                }
                else if (form is NewRFQDraftForm draft)
                {
                    draft.txtNumber.EditValue = "RFQ-J1001";
                    draft.txtName.EditValue = "Copper pipe and fittings";
                    draft.txtShipVia.EditValue = "Ground";
                    draft.txtDeliverTo.EditValue = "JOB-SITE";
                    draft.vendors.Add(new Models.Vendor { garraren_commerce_guid = "vend-0001", name = "Northside Supply" });
                    Call(draft, "btnOk_Click", null, EventArgs.Empty);
                }
                else if (form is Forms.ItemHistoryForm history)
                    history.Close();
                else
                    continue;
                Answered.Add(form);
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); }
    }
}
