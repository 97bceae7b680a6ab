/*
 * Drives the draft RFQ, RFQ list and quote screens of the synced sample job through their
 * controls, then checks the database, the last message box and the grids. AddPipeAndElbow opens a
 * draft by ticking two Job Items rows and letting Ui.Answering confirm the modal forms.
 * RefusedDownload swaps the stored password around a save-file download and expects a 401 message.
 * The tests share one SyncedJob through the "synced job" collection, so a test that needs a fresh
 * draft sets the open one aside with newDraft, and settings it changes are put back in finally
 * blocks.
 */
using System.Data;
using System.Windows.Forms;
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace BraleVel.Tests;

[Collection("synced job")]
public class RfqTests
{
    readonly SyncedJob job;
    public RfqTests(SyncedJob job) { this.job = job; }

    static MainForm Main => Utils.AppProvider.MainForm;
    /// <summary>
    /// Reads org_system_id of every data row in display order, so Array.IndexOf gives an item's row
    /// handle under the grid's current filter and sort.
    /// </summary>
    static string[] Ids(GridView grid) => Enumerable.Range(0, grid.DataRowCount).Select(i => (string)grid.GetRowCellValue(i, "org_system_id")).ToArray();
    /// <summary>
    /// Clicks the custom header button with that tag on the draft's tab control; the tests use
    /// "Add", "Save", "Send" and "Print".
    /// </summary>
    static void Header(DraftRFQ draft, string tag) { var tabs = Ui.Field<XtraTabControl>(draft, "xtraTabControl1"); tabs.PerformCustomHeaderButtonClick(tabs.FindCustomHeaderButton(tag)); }

    /// <summary>Ticks the copper pipe and the elbow on Job Items and adds them to the open draft, or to a new one.</summary>
    static DraftRFQ AddPipeAndElbow(JobDetails details)
    {
        var grid = Ui.Field<GridView>(details, "grvJobItems");
        grid.SelectRow(Array.IndexOf(Ids(grid), "PIPE-CU-050"));
        grid.SelectRow(Array.IndexOf(Ids(grid), "ELB-CU-050"));
        // Ui.Answering fills and confirms the modal forms the click opens, such as the new-RFQ
        // form, so the click can return.
        Ui.Answering(() => Ui.Field<BarButtonItem>(details, "btnRfq").PerformClick());
        // The click leaves the draft screen selected; the cast throws if another module is shown.
        return (DraftRFQ)Main.ViewModel.SelectedModule;
    }

    /// <summary>A download the service refuses (the stored password no longer taken) ends in a message, not an exception.</summary>
    internal static void RefusedDownload(Action click, string fileName)
    {
        var settings = Main.ViewModel.LocalSettings;
        var password = settings.Password;
        settings.Password = "changed-elsewhere";
        try { Ui.SavingAs(Path.Combine(Addin.DataRoot, fileName), click); }
        finally { settings.Password = password; }
        Assert.Contains("401", Addin.Boxes.Last());
    }

    [Fact]
    public void DraftRfqGroupsItemsAddedTwiceFiltersRemovesAndSavesARaisedQuantityAsAGeneratedRow()
    {
        var draft = AddPipeAndElbow(job.Open<JobDetails>(ModuleType.JobDetails, newDraft: true));
        // "Add" returns to Job Items, so the second AddPipeAndElbow works on the module now
        // selected.
        Header(draft, "Add");
        draft = AddPipeAndElbow((JobDetails)Main.ViewModel.SelectedModule);
        var grid = Ui.Field<GridView>(draft, "grvJobItems");
        // Adding the same items twice is expected to leave two grouped rows; their quantities are
        // sorted first, since the grid order is not set here.
        Assert.Equal(new[] { 4.0, 20.0 }, Enumerable.Range(0, 2).Select(i => (double)grid.GetRowCellValue(i, "quantity")).OrderBy(x => x));

        var filters = Ui.Field<RadioGroup>(draft, "rgpFilters");
        filters.SelectedIndex = 4;   // Hangers
        // The Hangers filter is expected to hide both copper rows.
        Assert.Equal(0, grid.DataRowCount);
        filters.SelectedIndex = 0;
        // The elbow's handle is looked up only after the filter is back at index 0, then the row's
        // remove button is clicked.
        grid.PerformButtonClick(Array.IndexOf(Ids(grid), "ELB-CU-050"), Ui.Field<GridColumn>(draft, "btnRemove"));
        grid.SetRowCellValue(0, "quantity", 25.0);
        Header(draft, "Save");

        var items = DatabaseClient.GetDraftRfqItems(DatabaseClient.GetRfq(job.Guid).id);
        Assert.Equal(new[] { "PIPE-CU-050" }, items.Select(x => x.org_system_id).Distinct());
        // Only the pipe remains, and the raised quantity is saved as an extra "GENERATED" row
        // carrying 5, which matches 25 less a grouped 20.
        Assert.Equal(5.0, items.Single(x => x.model_item_guid == "GENERATED").quantity);
        Header(draft, "Print");
        Assert.Equal(2, ((DataGridView)grid.GridControl.LastPreview.Controls[0]).Rows.Count);
    }

    [Fact]
    public void SendToGarrarenRefusesNoVendorsAndZeroQuantitiesThenListsTheRfqOncePerVendor()
    {
        var draft = AddPipeAndElbow(job.Open<JobDetails>(ModuleType.JobDetails, newDraft: true));
        var rfqId = DatabaseClient.GetRfq(job.Guid).id;
        // Deletes the one vendor the new-RFQ form was given, so this Send has no vendor and must
        // leave the draft open, which the unchanged id shows.
        Ui.Field<GridView>(draft, "grvVendors").PerformButtonClick(0, Ui.Field<GridColumn>(draft, "coldelete"));
        Header(draft, "Send");
        Assert.Equal(rfqId, DatabaseClient.GetRfq(job.Guid).id);

        var vendors = Ui.Field<LookUpEdit>(draft, "lkpVendors");
        // ToList loops over a copy, so changes the screen makes to its data source while vendors
        // are added cannot break the loop.
        foreach (var vendor in ((List<Models.Vendor>)vendors.Properties.DataSource).ToList())
        {
            vendors.EditValue = vendor;
            Ui.Field<SimpleButton>(draft, "btnAddVendor").PerformClick();
        }
        var grid = Ui.Field<GridView>(draft, "grvJobItems");
        Ui.Field<RadioGroup>(draft, "rgpGrouped").SelectedIndex = 1;
        // A zero quantity must also stop the send.
        grid.SetRowCellValue(0, "quantity", 0.0);
        Header(draft, "Send");
        Assert.Equal(rfqId, DatabaseClient.GetRfq(job.Guid).id);

        grid.SetRowCellValue(0, "quantity", 1.0);
        Header(draft, "Save");
        grid.SetRowCellValue(0, "quantity", 3.0);
        // The trigger aborts every update of the draft items, so saving the edited quantity fails;
        // it is dropped in finally so later saves work.
        Addin.Sql("CREATE TRIGGER save_fails BEFORE UPDATE ON T_DRAFT_RFQ_ITEMS BEGIN SELECT RAISE(ABORT, 'database or disk is full'); END");
        try { Header(draft, "Send"); }
        finally { Addin.Sql("DROP TRIGGER save_fails"); }
        Assert.Equal(rfqId, DatabaseClient.GetRfq(job.Guid).id);   // the edit could not be saved: nothing sent
        var settings = Main.ViewModel.LocalSettings;
        settings.ApiToken = "tok-renewed";   // a token the service no longer knows: the RFQ is refused
        try { Header(draft, "Send"); }
        finally { settings.ApiToken = "tok-brale-0001"; }
        Assert.Equal((rfqId, "The RFQ was not accepted by GARRAREN"), (DatabaseClient.GetRfq(job.Guid).id, Addin.Boxes.Last()));
        // With the token restored, Send succeeds and GetRfq returns id 0, meaning the job has no
        // open draft.
        Header(draft, "Send");
        Assert.Equal(0, DatabaseClient.GetRfq(job.Guid).id);

        var list = new RFQList();
        // A new RFQList holds its rows once built; filtering on the draft's number is expected to
        // leave one row per vendor.
        var rows = ((List<Models.RFQListItem>)Ui.Field<GridControl>(list, "grdRfqList").DataSource).Where(x => x.number == "RFQ-J1001").ToList();
        Assert.Equal(new[] { "Northside Supply", "Valley Pipe & Valve" }, rows.Select(x => x.vendor_name).OrderBy(x => x));
        Assert.All(rows, x => Assert.EndsWith("/document/pdf", x.pdf_link));

        Main.AddUserControlToContainer(list);
        var rfqs = Ui.Field<GridView>(list, "grvRfqList");
        RefusedDownload(() => rfqs.PerformButtonClick(Enumerable.Range(0, rfqs.DataRowCount).First(i => (string)rfqs.GetRowCellValue(i, "number") == "RFQ-J1001"), Ui.Field<GridColumn>(list, "colpdflink")), "rfq.pdf");
    }

    [Fact]
    public void QuotesOfTheJobCompareSelectedGivesEachQuotedItemItsPriceUnderTheVendorAndRfq()
    {
        job.Open<JobDetails>(ModuleType.JobDetails);
        var quotes = new QuoteList();
        var grid = Ui.Field<GridView>(quotes, "grvQuoteList");
        Assert.Equal(new[] { "Q-5001" }, Enumerable.Range(0, grid.DataRowCount).Select(i => (string)grid.GetRowCellValue(i, "number")));
        grid.SelectRow(0);
        Main.AddUserControlToContainer(quotes);
        Ui.Field<SimpleButton>(quotes, "btnCompareSelected").PerformClick();

        var compare = Ui.Field<Panel>(Main, "container").Controls.OfType<QuoteCompare>().Single();
        var table = (DataTable)Ui.Field<GridControl>(compare, "grdQuoteCompare").DataSource;
        // Compare columns are named "vendor~RFQ number"; each Database Id maps to its price under
        // Northside Supply's RFQ-0001, and ToDictionary throws if an id repeats.
        var prices = table.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Database Id"], r => Convert.ToDouble(r["Northside Supply~RFQ-0001"]));
        Assert.Equal(4.9, prices["PIPE-CU-050"]);
        Assert.Equal(1.95, prices["ELB-CU-050"]);
        Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("Copper Pipe & Fittings", r["Price List"]));

        // The compare screen has taken the container, so the quote list is put back before its
        // download button is clicked.
        Main.AddUserControlToContainer(quotes);
        RefusedDownload(() => grid.PerformButtonClick(0, Ui.Field<GridColumn>(quotes, "colxlslink")), "quote.xls");
    }
}
