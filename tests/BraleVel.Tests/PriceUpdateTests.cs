/*
 * Runs price updates against the sample Fabrication job. The steps are listing the service's
 * updates, staging an update file into T_PRICE_UPDATES_ITEMS, applying it to a chosen supplier
 * group and price lists, and reading the reports and dashboards afterwards. The constructor saves
 * the job file's text, then starts and shows a signed-in form. Dispose closes the form, disposes
 * the server, writes the saved text back and reloads the job, in that order. Item, Stage and Codes
 * build and inspect a batch without the UI. Answering and Shown drive modal dialogs and find
 * controls inside a screen.
 */
using System.Data;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Fabrication.DB;
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BraleVel.Tests;

/// <summary>
/// Price updates on the sample job. Each test signs in (paid) against a GARRAREN stand-in of its own and puts the
/// job file back as it found it, so the updates it applies reach no other test.
/// </summary>
public class PriceUpdateTests : IDisposable
{
    const string Org = "a1c90f00-0000-4000-8000-00000000b001";
    /// <summary>
    /// Field initializers run before the constructor body, so this server exists before Addin.Start
    /// is called.
    /// </summary>
    readonly OwnServer own = new(paid: true);
    readonly string job;
    readonly MainForm form;

    public PriceUpdateTests()
    {
        // Read before anything is applied, so Dispose can restore the exact original text.
        job = File.ReadAllText(Addin.JobFile);
        form = Addin.Start();
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
        own.Dispose();
        File.WriteAllText(Addin.JobFile, job);
        // Reloading makes the in-memory job match the restored file, so the next test starts from
        // the sample prices.
        Autodesk.Fabrication.Job.Load(Addin.JobFile);
    }

    GarrarenApi.Server server => own.Server;
    ViewModels.MainViewModel ViewModel => form.ViewModel;
    Models.Settings Settings => form.ViewModel.CurrentUserInformation.Settings;

    /// <summary>
    /// Depth-first search for the first control of type T. A control's direct children are checked
    /// before its children are descended into one by one, and null comes back when none is found.
    /// </summary>
    static T Shown<T>(Control root) where T : Control =>
        root.Controls.OfType<T>().FirstOrDefault() ?? root.Controls.Cast<Control>().Select(Shown<T>).FirstOrDefault(x => x != null);

    // Runs the action while a timer answers the first modal form of type T.
    static void Answering<T>(Action<T> answer, Action action) where T : Form
    {
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        // The tick runs on the UI thread while the modal dialog opened by action pumps messages,
        // so it can find and answer the dialog. It stops itself before answering, so the answer
        // runs only once.
        timer.Tick += (s, e) =>
        {
            var open = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            if (open == null) return;
            timer.Stop();
            answer(open);
        };
        timer.Start();
        // If no form of type T becomes visible, the timer keeps ticking until the using block
        // disposes it after action returns.
        action();
    }

    static Dictionary<string, ProductEntry> Products(string group) =>
        Autodesk.Fabrication.DB.Database.SupplierGroups.Single(x => x.Name == group).PriceLists.SelectMany(x => ((PriceList)x).Products).ToDictionary(x => x.DatabaseId);

    /// <summary>
    /// Builds one Item element of an update file. The price fills all four price fields, and the
    /// effective date is fixed; the apply test expects that date to be written. The code is the id
    /// prefixed with H-, which the excluded report later shows as HphCode.
    /// </summary>
    static XElement Item(string id, string status, double price, string sheet = "S-1", string isBratenex = "1")
    {
        XElement E(string name, object value) => new(name, value);
        return new XElement("Item", E("IsBratenexItem", isBratenex), E("BratenexCode", "H-" + id), E("MfrName", "Mfr " + sheet), E("Description", id),
            E("OrgDescription", id), E("Status", status), E("UPC", ""), E("MfrCatalogNumber", "C-" + id), E("MfrOrderNumber", "O-" + id), E("OrgSystemId", id),
            E("Size", ""), E("Weight", "1"), E("UOM", "Each"), E("Category", ""), E("SubCategory", ""), E("BuyPrice", price), E("EstimatePrice", price),
            E("SellPrice", price), E("MfrListPrice", price), E("DateEffective", "2026-02-01"), E("PriceSheetName", sheet), E("PriceSheetNumber", sheet),
            new XElement("Urls", E("Image", ""), E("MfrLogo", ""), E("SpecSheet", ""), E("PriceSheetXls", ""), E("PriceSheetPdf", "")),
            new XElement("References", E("ItemRef", ""), E("MfrRef", ""), E("CrossRef", ""), E("PriceSheetRef", sheet)));
    }

    // Stages the items against every list of Northside Supply, as the Apply button does after the download.
    static string Stage(IEnumerable<XElement> items, params string[] userManaged)
    {
        var batch = Guid.NewGuid().ToString();
        // Each list's products are keyed by list name, so staging can compare the file against the
        // current price of each item in each list.
        var lists = Autodesk.Fabrication.DB.Database.SupplierGroups.Single(x => x.Name == "Northside Supply").PriceLists.ToDictionary(x => x.Name, x => ((PriceList)x).Products);
        // The count InsertPriceUpdateItems returns is stored on the current user information,
        // where the staging test checks it. User-managed ids are passed as ManagedByUserItems.
        Utils.AppProvider.MainForm.ViewModel.CurrentUserInformation.TotalItemsInPriceUpdateFile = DatabaseClient.InsertPriceUpdateItems(batch, DateTime.Now, "Global", items, lists, "pu-0001", "INCREMENTAL", DateTime.Today,
            userManaged.Select(x => new Models.ManagedByUserItems { unique_id = x }).ToList());
        return batch;
    }

    static Dictionary<string, long> Codes(string batch)
    {
        var rows = new Dictionary<string, long>();
        foreach (var id in new[] { "PIPE-CU-050", "ELB-CU-050", "ANC-ROD-038", "ANC-HGR-050", "DUCT-GS-1208", "ELB-GS-1208" })
            rows[id] = DatabaseClient.GetScalarInt($"SELECT UpdateStatusCode FROM T_PRICE_UPDATES_ITEMS WHERE PriceUpdateId = '{batch}' AND OrgId = '{id}'");
        return rows;
    }

    [Fact]
    public void AnUpdateIsListedStagedOnTheChosenGroupAppliedAndShownInTheHistory()
    {
        // A notify list entry makes the apply send mail to that address, which is checked once the
        // update is applied.
        Settings.notify_list = new() { new Models.NameEmailPair { Name = "Pat", Email = "pat@brale.test" } };
        Ui.Navigate(form, "Price Updates");
        var list = Shown<PriceUpdate>(form);
        var updates = Ui.Field<GridView>(list, "grvPriceUpdates");
        Assert.Equal(new object[] { "pu-0002", "pu-0001" }, new[] { updates.GetRowCellValue(0, "garraren_guid"), updates.GetRowCellValue(1, "garraren_guid") });
        // The link handler is private, so Ui.Call invokes it. It must send a mail requesting the
        // full update file.
        Ui.Call(list, "hyperlinkLabelControl1_Click", null, EventArgs.Empty);
        Assert.Equal("Full update file requested", (string)server.Store.Outbox.Last()["subject"]);
        RfqTests.RefusedDownload(() => updates.PerformButtonClick(0, Ui.Field<GridColumn>(list, "colActions")), "bulletin.xls");

        ViewModel.CurrentUserInformation.ShouldAllowGlobalSync = false;   // the app's admin_modify_global off: no price updates on Global
        var asked = false;
        // With global sync off, the apply button is refused before the price list dialog opens, so
        // the answer never runs and a permission message is shown.
        Answering<PriceListSelectionForm>(f => { asked = true; f.Close(); }, () => updates.PerformButtonClick(1, Ui.Field<GridColumn>(list, "colaction")));
        Assert.False(asked);
        Assert.Equal("You don't have the required permission for this operation", Addin.Boxes.Last());
        ViewModel.CurrentUserInformation.ShouldAllowGlobalSync = true;

        Answering<PriceListSelectionForm>(f =>
        {
            // Changing the supplier group refills the price list combo with ALL followed by that
            // group's lists.
            Ui.Field<ComboBoxEdit>(f, "cboSupplierGroup").EditValue = "Metro Mechanical";
            Assert.Equal(new object[] { "ALL", "Metro Copper", "Metro Supports" }, Ui.Field<ComboBoxEdit>(f, "cboPriceList").Properties.Items.Cast<object>());
            Ui.Field<SimpleButton>(f, "btnOk").PerformClick();
        }, () => updates.PerformButtonClick(1, Ui.Field<GridColumn>(list, "colaction")));
        // Confirming the dialog leads to the status report screen for the staged items.
        var report = Shown<PriceUpdateStatusReport>(form);
        Assert.Equal("ANC-HGR-050", Ui.Field<GridView>(report, "grvPriceUpdateStatusReport").GetRowCellValue(0, "OrgId"));

        // Applying from the report returns the form to the add-in dashboard.
        Ui.Field<SimpleButton>(report, "btnApplyUpdate").PerformClick();
        Assert.IsType<AddinDashboard>(Ui.Screen(form));

        var products = Products("Metro Mechanical");
        // The chosen group's lists now carry the file's price and status. The price-on-application
        // item ends at 0.
        Assert.Equal((5.04, ProductEntryStatus.Active), (products["PIPE-CU-050"].Value, products["PIPE-CU-050"].Status));
        Assert.Equal((0.0, ProductEntryStatus.PriceOnApplication), (products["ANC-HGR-050"].Value, products["ANC-HGR-050"].Status));
        // The job file on disk has changed too, which is why Dispose restores it.
        Assert.Contains("\"Value\": 5.04", File.ReadAllText(Addin.JobFile));
        var download = (Newtonsoft.Json.Linq.JObject)server.Store.PriceUpdates("app-fab-0001", "APPLIED").Single()["downloads"].Single();
        // The download record says 5 items were in the file and 4 were applied, to the chosen
        // group and all of its lists.
        Assert.Equal((5, 4, "Metro Mechanical", "ALL"), ((int)download["meta"]["total"], (int)download["meta"]["applied"], (string)download["meta"]["supplier_group"], (string)download["meta"]["price_list"]));
        var url = (string)download["reports"].Single()["url"];
        var workbook = new DevExpress.Spreadsheet.Workbook();
        var copy = Path.Combine(Addin.DataRoot, "report.xlsx");
        // The report is fetched from the server's store by the last path segment of its URL and
        // saved, so the workbook can load it. Index 3 of column A is the fourth row, where each
        // sheet names its changed item.
        File.WriteAllBytes(copy, server.Store.File(url.Substring(url.LastIndexOf('/') + 1)).Value.Bytes);
        workbook.LoadDocument(copy);
        Assert.Equal(new[] { "PIPE-CU-050", "ANC-HGR-050" }, new[] { workbook.Worksheets[0].Columns["A"][3].Value.ToString(), workbook.Worksheets[1].Columns["A"][3].Value.ToString() });
        // The local T_PRICE_UPDATES table records this consumption exactly once.
        Assert.Equal(1, DatabaseClient.GetScalarInt($"SELECT COUNT(*) FROM T_PRICE_UPDATES WHERE GarrarenConsumptionGuid = '{download["garraren_consumption_guid"]}'"));
        var mail = server.Store.Outbox.Last();
        Assert.Equal(("pat@brale.test", "Price Update Applied"), ((string)mail["to"], (string)mail["subject"]));
        Assert.Contains(url, (string)mail["email_body"]);
        // The profile's item count on the service equals the 4 applied items.
        Assert.Equal(4, (int)server.Store.Profiles(Org).Single()["items"]);

        Ui.Navigate(form, "Price Management");
        var dashboard = Shown<PriceManagementDashboard>(form);
        var meta = download["meta"];
        // Chart point labels are built from the download's meta values, so they must match
        // whatever numbers the apply produced.
        Assert.Equal(new[] { $"Applied: {meta["applied"]}", $"Excluded: {meta["excluded"]}", $"Skipped - User Managed Items: {meta["skipped"]}" },
            Ui.Field<DevExpress.XtraCharts.ChartControl>(dashboard, "chartApplied").GetPoints().Select(p => p.ToString()));
        Assert.Equal(new[] { $"Active/Priced: {meta["active"]}", $"Price-On-Application: {meta["poa"]}", $"Discontinued: {meta["discontinued"]}" },
            Ui.Field<DevExpress.XtraCharts.ChartControl>(dashboard, "chartStatus").GetPoints().Select(p => p.ToString()));

        // The history screen is created, added to the form and loaded directly rather than reached
        // by navigation.
        var history = new PriceUpdateHistory();
        form.AddUserControlToContainer(history);
        history.GetCatalogUpdates();
        var applied = Ui.Field<GridView>(history, "grvPriceUpdates");
        Assert.Equal(1, applied.DataRowCount);
        object shown = null;
        // The first column with an editor holds the row's button. The answer captures the history
        // grid's data source before closing the dialog.
        Answering<PriceUpdateHistoryForm>(f => { shown = Shown<DevExpress.XtraGrid.GridControl>(f).DataSource; f.Close(); },
            () => applied.PerformButtonClick(0, applied.Columns.First(x => x.ColumnEdit != null)));
        // The first history row's User property is read by reflection, because the row's type is
        // not referenced here.
        Assert.Equal("Erin Estimator", ((System.Collections.IList)shown)[0].GetType().GetProperty("User").GetValue(((System.Collections.IList)shown)[0]));
    }

    [Fact]
    public void StagingGivesEachItemItsCodeAndTheReportsCountThem()
    {
        // Sample Northside Supply: PIPE 4.85 A, ELB-CU 1.92 A, ROD 0.65 A, HGR 2.4 P, DUCT 18.5 A, ELB-GS 42 D.
        var batch = Stage(new[]
        {
            Item("PIPE-CU-050", "A", 4.85, "S-1"),          // unchanged
            Item("ELB-CU-050", "A", 2.4, "S-1"),            // price
            Item("ANC-ROD-038", "D", 0.65, "S-2"),          // status
            Item("ANC-HGR-050", "A", 2.0, "S-2"),           // both
            Item("ELB-GS-1208", "D", 40, "S-2", "0"),       // user-managed
        }, "ELB-GS-1208");                                  // DUCT: not in the file, no list price

        // Each code is what staging gives one case: 4 unchanged, 7 price only, 8 status only, 10
        // both, 9 in a list but absent from the file, 5 user managed.
        Assert.Equal(new Dictionary<string, long> { ["PIPE-CU-050"] = 4, ["ELB-CU-050"] = 7, ["ANC-ROD-038"] = 8, ["ANC-HGR-050"] = 10, ["DUCT-GS-1208"] = 9, ["ELB-GS-1208"] = 5 }, Codes(batch));
        // Five items are staged but four are counted. The one left out is the ELB-GS item, the
        // only one that is user managed and not flagged IsBratenexItem.
        Assert.Equal(4, ViewModel.CurrentUserInformation.TotalItemsInPriceUpdateFile);

        // The status report holds the status-only and both-changed items, and the price report
        // holds the price-only and both-changed items.
        Assert.Equal(new[] { "ANC-HGR-050", "ANC-ROD-038" }, DatabaseClient.GetStatusChangeReport(batch).Rows.Cast<DataRow>().Select(r => (string)r["OrgId"]).OrderBy(x => x));
        Assert.Equal(new[] { "ANC-HGR-050", "ELB-CU-050" }, DatabaseClient.GetPriceChangeReport(batch).Rows.Cast<DataRow>().Select(r => (string)r["OrgId"]).OrderBy(x => x));
        var sheets = DatabaseClient.GetManufacturerReport(batch).Rows.Cast<DataRow>().ToDictionary(r => (string)r["PriceSheetName"]);
        // S-1 has the elbow's rise from 1.92 to 2.4 and no status change. S-2 has the hanger's
        // drop from 2.4 to 2.0, the hanger's change to active and the rod's change to
        // discontinued.
        Assert.Equal((1L, 0L, 0L), ((long)sheets["S-1"]["Increases"], (long)sheets["S-1"]["Decreases"], (long)sheets["S-1"]["Active"]));
        Assert.Equal((0L, 1L, 1L, 1L), ((long)sheets["S-2"]["Increases"], (long)sheets["S-2"]["Decreases"], (long)sheets["S-2"]["Active"], (long)sheets["S-2"]["Discontinued"]));
        Assert.Equal("ELB-GS-1208", DatabaseClient.GetManagedByUserReport(batch).Rows.Cast<DataRow>().Single()["OrgId"]);

        // Excluding the rod removes it from the status report, which leaves only the hanger, and
        // the excluded report then lists it.
        DatabaseClient.ExcludePriceUpdateItem(DatabaseClient.GetScalarInt($"SELECT Id FROM T_PRICE_UPDATES_ITEMS WHERE PriceUpdateId = '{batch}' AND OrgId = 'ANC-ROD-038'"), 1);
        Assert.Equal("H-ANC-ROD-038", DatabaseClient.GetExcludedItemsReport(batch).Rows.Cast<DataRow>().Single()["HphCode"]);
        Assert.Equal(new[] { "ANC-HGR-050" }, DatabaseClient.GetStatusChangeReport(batch).Rows.Cast<DataRow>().Select(r => (string)r["OrgId"]));
        Assert.Equal(3, DatabaseClient.GetApplyUpdateDataSet(batch, "Copper Pipe & Fittings").Rows.Count);
    }

    [Theory]
    [InlineData("ALL", "Yes", "Yes")]
    [InlineData("Copper Pipe & Fittings", "No", "")]
    public void ApplyWritesPriceDateAndStatusIntoTheChosenListsAndZeroesOnlyAsSet(string priceList, string discontinuedTo0, string poaTo0)
    {
        // The pipe and duct get new prices, and the rod and hanger change to discontinued and
        // price-on-application. The duct's 18.5 becomes 19 only where its list is included.
        var batch = Stage(new[] { Item("PIPE-CU-050", "A", 5.5), Item("ANC-ROD-038", "D", 0.7), Item("ANC-HGR-050", "P", 3), Item("DUCT-GS-1208", "A", 19) });
        (Settings.discontinued_set_to_0, Settings.poa_set_to_0) = (discontinuedTo0, poaTo0);
        (ViewModel.CurrentUserInformation.SupplierGroup, ViewModel.CurrentUserInformation.PriceList) = ("Northside Supply", priceList);

        // Applied straight through the view model, with no dialogs, to the group and list set
        // above.
        ViewModel.ApplyPriceUpdate(batch, "pu-0001", "INCREMENTAL", DateTime.Today);

        var products = Products("Northside Supply");
        string Written(string id) => $"{products[id].Value} {products[id].Status} {products[id].Date:yyyy-MM-dd}";
        Assert.Equal("5.5 Active 2026-02-01", Written("PIPE-CU-050"));
        // Only "Yes" zeroes the price. "No" and an empty setting keep the price from the file.
        Assert.Equal(discontinuedTo0 == "Yes" ? "0 Discontinued 2026-02-01" : "0.7 Discontinued 2026-02-01", Written("ANC-ROD-038"));
        Assert.Equal(poaTo0 == "Yes" ? "0 PriceOnApplication 2026-02-01" : "3 PriceOnApplication 2026-02-01", Written("ANC-HGR-050"));
        // In the single-list case the duct's list is not chosen, so it keeps its sample price and
        // date.
        Assert.Equal(priceList == "ALL" ? "19 Active 2026-02-01" : "18.5 Active 2024-02-01", Written("DUCT-GS-1208"));
        var meta = server.Store.PriceUpdates("app-fab-0001", "APPLIED").Single()["downloads"].Single()["meta"];
        Assert.Equal(("Northside Supply", priceList), ((string)meta["supplier_group"], (string)meta["price_list"]));
    }
}
