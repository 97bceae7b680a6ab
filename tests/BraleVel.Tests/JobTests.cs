/*
 * Tests the Job Details screen on a job that the shared SyncedJob fixture has already synchronized
 * with the service. Every test in the collection sees the same project guid and starting items.
 * The tests cover the sync that removes items the model no longer has, the facet filter, clear,
 * print and history actions with saving of the grid layout, and building an RFQ draft from
 * selected rows.
 */
using System.Windows.Forms;
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Models = BraleVel.Models;
using Xunit;

namespace BraleVel.Tests;

/// <summary>
/// Tests in this collection share one SyncedJob instance and run one after another, not in
/// parallel.
/// </summary>
[Collection("synced job")]
public class JobTests
{
    readonly SyncedJob job;
    public JobTests(SyncedJob job) { this.job = job; }

    /// <summary>
    /// Reads the org_system_id of each row the grid currently shows, in grid order, so the result
    /// follows any active filter.
    /// </summary>
    static string[] Ids(GridView grid) => Enumerable.Range(0, grid.DataRowCount).Select(i => (string)grid.GetRowCellValue(i, "org_system_id")).ToArray();
    /// <summary>
    /// Lists the model item guid of every item the service holds for the project, in the order the
    /// store returns them.
    /// </summary>
    static string[] ProjectItems(string guid) => Addin.Server.Store.ProjectItems(SyncedJob.Org, guid).Select(i => (string)i["model_item_guid"]).ToArray();

    [Fact]
    public void SyncNowTiesTheJobToANewProjectThenRemovesItemsTheModelNoLongerHas()
    {
        var model = new[] { "7F3A2C10-0001", "7F3A2C10-0001-ANC-ROD-038", "7F3A2C10-0001-ANC-HGR-050", "7F3A2C10-0002", "7F3A2C10-0003", "7F3A2C10-0004" };
        Assert.Equal(model, ProjectItems(job.Guid));
        Assert.Equal("J-1001", (string)Addin.Server.Store.GetProject(SyncedJob.Org, job.Guid)[0]["number"]);
        Assert.Contains(job.Guid, File.ReadAllText(Addin.JobFile));
        Assert.EndsWith("Job: J-1001 Harbor Medical Center", job.Header);

        using (var zip = new Ionic.Zip.ZipFile())
        using (var ms = new MemoryStream())
        {
            // Importing an item the model lacks puts the service out of step with the model, and
            // Sync Now must remove it again.
            zip.AddEntry("gone.csv", "Item Globally Unique ID,Code,Qty\r\n7F3A2C10-0099,PIPE-CU-050,3\r\n");
            zip.Save(ms);
            Addin.Server.Store.ImportJobItems(SyncedJob.Org, job.Guid, "0b7e4c2a-1d3f-4a5b-9c6d-000000000001", ms.ToArray());
        }
        var details = job.Open<JobDetails>(ModuleType.JobDetails);
        var form = Utils.AppProvider.MainForm;
        foreach (var button in new[] { "btnSyncNow", "btnClearFilters", "btnPrint" }.Select(x => Ui.Field<SimpleButton>(details, x)))
        {
            // Each button's bounds are mapped into the main form's client coordinates. They must
            // be non-empty and lie inside the form, so the button is actually on screen.
            var bounds = form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
            Assert.True(bounds.Width > 0 && form.ClientRectangle.Contains(bounds), button.Name + " at " + bounds);
        }
        Ui.Answering(() => Ui.Field<SimpleButton>(details, "btnSyncNow").PerformClick());

        // After the sync the project holds exactly the model's six items again, and the imported
        // 7F3A2C10-0099 is gone.
        Assert.Equal(model, ProjectItems(job.Guid));
    }

    [Fact]
    public void JobItemsFilterByFacetClearPrintShowHistoryAndKeepTheLayout()
    {
        var details = job.Open<JobDetails>(ModuleType.JobDetails);
        var grid = Ui.Field<GridView>(details, "grvJobItems");
        Assert.Equal(6, grid.DataRowCount);

        var facets = Ui.Field<LayoutControlGroup>(details, "accServiceType").Items.OfType<LayoutControlItem>().Select(x => (CheckEdit)x.Control);
        // Checking the Ductwork facet narrows the six rows to the two ductwork items.
        facets.Single(x => x.Text == "Ductwork").Checked = true;
        Assert.Equal(new[] { "DUCT-GS-1208", "ELB-GS-1208" }, Ids(grid).OrderBy(x => x));
        Ui.Field<SimpleButton>(details, "btnClearFilters").PerformClick();
        Assert.Equal(6, grid.DataRowCount);

        Ui.Answering(() => grid.PerformButtonClick(0, Ui.Field<GridColumn>(details, "btnHistory")));
        Assert.Single(Ui.Answered.OfType<Forms.ItemHistoryForm>());
        Ui.Field<SimpleButton>(details, "btnPrint").PerformClick();
        // The print preview holds a DataGridView with one row per job item, with no filter applied
        // after the clear.
        Assert.Equal(6, ((DataGridView)grid.GridControl.LastPreview.Controls[0]).Rows.Count);
        // OnLeave is protected, so it is invoked by reflection. Leaving the screen is what writes
        // the grid layout file checked next.
        typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(details, new object[] { EventArgs.Empty });
        Assert.True(File.Exists(Path.Combine(Addin.DataRoot, "GARRAREN", "layouts", "JobItemsGrid.xml")));
    }

    [Fact]
    public void NewRfqStoresTheSelectedItemsWithARowForARaisedGroupQuantityAndOpensTheDraft()
    {
        var details = job.Open<JobDetails>(ModuleType.JobDetails, newDraft: true);
        var grid = Ui.Field<GridView>(details, "grvJobItems");
        var elbow = Array.IndexOf(Ids(grid), "ELB-CU-050");
        grid.SelectRow(elbow);
        // Raising the elbow from its job quantity of 2 to 5 makes the draft store two rows for it:
        // the original 2, plus a generated row for the extra 3 whose model item guid ends in
        // -GENERATED.
        grid.SetRowCellValue(elbow, "quantity", 5.0);
        grid.SelectRow(Array.IndexOf(Ids(grid), "PIPE-CU-050"));

        Ui.Answering(() => Ui.Field<BarButtonItem>(details, "btnRfq").PerformClick());

        var draft = Assert.IsType<DraftRFQ>(Utils.AppProvider.MainForm.ViewModel.SelectedModule);
        Assert.Equal("Copper pipe and fittings", draft.txtName.EditValue);
        var items = DatabaseClient.GetDraftRfqItems(DatabaseClient.GetRfq(job.Guid).id);
        Assert.Equal(new[] { 2.0, 3.0 }, items.Where(x => x.org_system_id == "ELB-CU-050").Select(x => x.quantity).OrderBy(x => x));
        Assert.EndsWith("-GENERATED", items.Single(x => x.quantity == 3.0).model_item_guid);
        // The pipe is selected unchanged, so it is stored as one row with its job quantity of 10.
        Assert.Equal(10.0, items.Single(x => x.org_system_id == "PIPE-CU-050").quantity);
    }
}
