using System.Windows.Forms;
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BraleVel.Tests;

/// <summary>
/// Material vendors, Fabrication settings and profile settings on the sample job. Each test signs in (paid) against a
/// GARRAREN stand-in of its own, so the settings, catalog and prices it stores do not reach the other tests.
/// </summary>
public class SettingsTests : IDisposable
{
    const string Org = "a1c90f00-0000-4000-8000-00000000b001";
    readonly OwnServer own = new(paid: true);
    /// <summary>
    /// Not readonly, because the vendors test replaces it with a restarted form.
    /// </summary>
    MainForm form;

    public SettingsTests()
    {
        form = Start();
    }

    public void Dispose()
    {
        form.Dispose();
        own.Dispose();
    }

    // Signs in (paid) as the host starts the add-in, and shows the main form.
    static MainForm Start()
    {
        var form = Addin.Start();
        form.Show();
        return form;
    }

    GarrarenApi.Server server => own.Server;
    /// <summary>
    /// The signed-in user's live settings object; screens write into it and the tests read it.
    /// </summary>
    Models.Settings Settings => form.ViewModel.CurrentUserInformation.Settings;

    [Fact]
    public void MaterialVendorsAddShowPrintRemoveAndSave()
    {
        var module = Open<MaterialVendorsDashboard>(ModuleType.MaterialVendorsDashboard);
        var lookup = Ui.Field<LookUpEdit>(module, "lkpVendors");
        var grid = Ui.Field<GridView>(module, "gridView1");
        foreach (var vendor in (List<Models.Vendor>)lookup.Properties.DataSource)
        {
            lookup.EditValue = vendor;
            Ui.Field<SimpleButton>(module, "btnAdd").PerformClick();
        }
        // A second click with the last vendor still selected must not add it again, so exactly two
        // guids remain.
        Ui.Field<SimpleButton>(module, "btnAdd").PerformClick();
        Assert.Equal(new[] { "vend-0001", "vend-0002" }, Settings.vendors.Select(x => x.garraren_commerce_guid));

        // Row 1 is expected to be Valley Pipe & Valve, whose logo and details the card should
        // show.
        grid.FocusedRowHandle = 1;
        var card = Ui.Field<Controls.VendorDetailsCard>(module, "vendorDetails");
        Assert.NotNull(card.Controls.OfType<PictureBox>().Single().Image);
        var text = card.Controls.OfType<LabelControl>().Single().Text;
        Assert.All(new[] { "V-200 Valley Pipe & Valve", "400 River Street", "Riverton, WY 82501", "FAX: 555-0209", "Val Valley" }, x => Assert.Contains(x, text));

        Ui.Field<SimpleButton>(module, "btnPrint").PerformClick();
        // using disposes the preview once its row count is read.
        using (var preview = grid.GridControl.LastPreview)
            Assert.Equal(2, preview.Controls.OfType<DataGridView>().Single().Rows.Count);

        grid.PerformButtonClick(0, grid.Columns.Single(x => x.Caption == "Remove"));
        Ui.Field<SimpleButton>(module, "btnSave").PerformClick();
        Assert.Equal("vend-0002", (string)Assert.Single(server.Store.GetSettings(Org)["settings"]["vendors"])["garraren_commerce_guid"]);

        form.Dispose();
        // A fresh sign-in must load the vendors back from the stored settings.
        form = Start();
        grid = Ui.Field<GridView>(Open<MaterialVendorsDashboard>(ModuleType.MaterialVendorsDashboard), "gridView1");
        Assert.Equal(new[] { "Valley Pipe & Valve" }, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "name")));
    }

    [Fact]
    public void FabricationSettingsLookupsComeFromTheDatabaseAndSetTheSettings()
    {
        var module = Open<FabricationSettings>(ModuleType.FabricationSettings);
        var suppliers = new[] { "Catalog Number", "GARRAREN", "UPC", "OEM" };
        // Supplier groups and the four supplier-id choices come from the database; the same
        // choices back the ID, UPC and OEM lookups.
        Assert.Equal(new[] { "Northside Supply", "Metro Mechanical" }, Names(Ui.Field<LookUpEdit>(module, "lkpSupplierGroup")));
        Assert.All(new[] { "lkpSupplierID", "lkpUPC", "lkpOEM" }, x => Assert.Equal(suppliers, Names(Ui.Field<LookUpEdit>(module, x))));

        Ui.Field<LookUpEdit>(module, "lkpSupplierGroup").EditValue = "Metro Mechanical";
        // Choosing a supplier group reloads the price list lookup with that group's lists.
        Assert.Equal(new[] { "Metro Copper", "Metro Supports" }, Names(Ui.Field<LookUpEdit>(module, "lkpPriceList")));
        Ui.Field<LookUpEdit>(module, "lkpPriceList").EditValue = "Metro Supports";
        Ui.Field<LookUpEdit>(module, "lkpSupplierID").EditValue = "GARRAREN";
        Ui.Field<CheckEdit>(module, "chkIdAsBratenexCode").Checked = true;
        Assert.Equal(("Metro Mechanical", "Metro Supports", "GARRAREN", true), (Settings.supplier_group_name, Settings.price_list_name, Settings.supplier_name, Settings.id_as_hph_code));

        var supplier = Ui.Field<LookUpEdit>(module, "lkpSupplierID");
        // The lookup's Delete button is expected to clear supplier_name to null.
        supplier.Properties.PerformClick(supplier, supplier.Properties.Buttons.Single(x => x.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
        Assert.Null(Settings.supplier_name);
    }

    /// <summary>
    /// Save must POST when no settings are stored and PUT otherwise; the other verb's config path
    /// is rewritten to /nowhere/{0}/{1}, so only a save through the right path can reach the store
    /// the assertion reads.
    /// </summary>
    [Theory]
    [InlineData(false, "PutSettingsApiPath")]
    [InlineData(true, "PostSettingsApiPath")]
    public void SaveSettingsPostsWhenNoneAreStoredElsePuts(bool hasSettings, string otherPath)
    {
        var module = Open<FabricationSettings>(ModuleType.FabricationSettings);
        form.ViewModel.CurrentUserInformation.HasSettings = hasSettings;
        // Sets upc_code to the path name as a marker, showing the stored settings came from this
        // save.
        Settings.upc_code = otherPath;
        var path = DatabaseClient.GetConfigValue(otherPath);
        DatabaseClient.SetConfigValue(otherPath, "/nowhere/{0}/{1}");
        try { Ui.Field<SimpleButton>(module, "btnSave").PerformClick(); }
        finally { DatabaseClient.SetConfigValue(otherPath, path); }
        Assert.Equal((Org, otherPath), ((string)server.Store.GetSettings(Org)["app_ref"], (string)server.Store.GetSettings(Org)["settings"]["upc_code"]));
    }

    [Fact]
    public void SignInRegistersAJobProfileTheServiceDoesNotKnowUnderItsFullName()
    {
        var path = Path.Combine(Addin.DataRoot, "profile-job.json");
        // Copies the job with a current profile name holding an ampersand and JSON-escaped quotes,
        // which reads as Heating & "Cooling".
        File.WriteAllText(path, File.ReadAllText(Addin.JobFile).Replace("\"CurrentProfile\": \"Global\"", "\"CurrentProfile\": \"Heating & \\\"Cooling\\\"\""));
        Autodesk.Fabrication.Job.Load(path);
        // Signing in with that job loaded must register the profile; the original job is reloaded
        // in finally.
        try { Start().Dispose(); }
        finally { Autodesk.Fabrication.Job.Load(Addin.JobFile); }

        Assert.Contains("Heating & \"Cooling\"", server.Store.Profiles(Org).Select(x => (string)x["name"]));
    }

    /// <summary>
    /// Each case sets the supplier, UPC and OEM columns and the id-as-HPH flag, then expects the
    /// pipe's HPH, UPC and Mfr Catalog codes; with a null OEM column, Mfr Catalog is expected
    /// empty.
    /// </summary>
    [Theory]
    [InlineData("GARRAREN", "UPC", "OEM", false, "101CU0050", "012345678905", "MU-LT050")]
    [InlineData("UPC", "GARRAREN", "Catalog Number", false, "", "", "CT-1001")]
    [InlineData("GARRAREN", "UPC", null, true, "", "012345678905", "")]
    public void CatalogExportTakesTheColumnsOfTheSettingsAndKeepsCodesOfThePatterns(string supplier, string upc, string oem, bool idAsHph, string hphCode, string upcCode, string oemCode)
    {
        (Settings.supplier_name, Settings.upc_code, Settings.oem_code, Settings.id_as_hph_code) = (supplier, upc, oem, idAsHph);
        List<Dictionary<string, string>> rows;
        try { rows = Export(vm => vm.SyncCatalog(), "Catalog was successfully synchronized"); }
        finally { Autodesk.Fabrication.Job.Load(Addin.JobFile); } // the export blanks the products' "-" fields in the open job

        var pipe = rows.Single(x => x["System ID"] == "PIPE-CU-050");
        Assert.Equal((hphCode, upcCode, oemCode), (pipe["HPH Code"], pipe["UPC"], pipe["Mfr Catalog"]));
        // The duct's UPC is expected empty in every case.
        Assert.Equal("", rows.Single(x => x["System ID"] == "DUCT-GS-1208")["UPC"]);
    }

    [Fact]
    public void ProfilePriceExportMarksActiveAsADiscontinuedAsDAndOthersAsP()
    {
        var rows = Export(vm => vm.SyncProfileItems(), "Profile Prices exported successfully");

        Assert.Equal(new[] { "A", "A", "A", "P", "A", "D", "A", "A", "A", "A" }, rows.Select(x => x["Status"]));
        Assert.Equal(6, (int)server.Store.Profiles(Org).Single()["items"]);
    }

    [Fact]
    public void CloneProfileUploadsThePricesAndClonesIntoTheCurrentProfileAndPriceListsAreSnapshot()
    {
        var module = Open<ProfileSettings>(ModuleType.ProfileSettings);
        List<string> listed = null;
        // Starts the polling timer before the click, so it can act on the clone form while the
        // click is still running: it records the listed profiles, focuses row 0, may swap the
        // source guid and confirms.
        void Clone(string source = null)
        {
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var clone = Application.OpenForms.OfType<ProfileCloneForm>().FirstOrDefault();
                // Keeps polling every 50 ms until the clone form is shown.
                if (clone == null || !clone.Visible) return;
                timer.Stop();
                var profiles = Ui.Field<GridView>(clone, "grvProfiles");
                listed = Enumerable.Range(0, profiles.RowCount).Select(i => (string)profiles.GetRowCellValue(i, "name")).ToList();
                profiles.FocusedRowHandle = 0;
                if (source != null) profiles.SetRowCellValue(0, "garraren_guid", source);
                Ui.Field<SimpleButton>(clone, "btnCloneProfile").PerformClick();
            };
            timer.Start();
            Ui.Field<SimpleButton>(module, "btnCloneProfile").PerformClick();
        }

        Clone("prof-removed");   // a profile the service no longer has
        Assert.Equal("Profile Clone Failed", Addin.Boxes.Last());
        Clone();
        Assert.Equal(new[] { "Global" }, listed);
        // Item history of one hanger under the Global profile, as action and status joined.
        var history = server.Store.ItemHistory(Org, "prof-0000-global", "ANC-HGR-050", null).Select(x => (string)x["action"] + " " + x["status"]);
        Assert.Equal(new[] { "Profile Sync P", "Profile Sync A", "Profile Sync P", "Profile Sync A", "CLONE A" }, history);   // each run uploads the prices first

        Ui.Field<SimpleButton>(module, "btnSyncPriceLists").PerformClick();
        // Syncing price lists is expected to snapshot 10 entries into the temp table.
        Assert.Equal(10, DatabaseClient.GetScalarInt("SELECT COUNT(*) FROM T_PRODUCT_ENTRIES_TEMP"));
    }

    T Open<T>(ModuleType type)
    {
        form.ViewModel.SelectModule(type);
        // Fails the test if the selected module is not of the requested type.
        return Assert.IsType<T>(form.ViewModel.SelectedModule);
    }


    static IEnumerable<string> Names(LookUpEdit lookup) =>
        ((System.Collections.IEnumerable)lookup.Properties.DataSource).Cast<object>().Select(x => (string)x.GetType().GetProperty("Name").GetValue(x));

    // Runs one export of the profile settings and reads back the CSV it wrote (beside its zip, in the data folder).
    List<Dictionary<string, string>> Export(Action<ViewModels.ProfileSettingsViewModel> command, string success)
    {
        var folder = Path.Combine(Addin.DataRoot, "GARRAREN");
        // Notes the CSVs already present, so the one this export writes can be picked out.
        var before = Directory.GetFiles(folder, "*.csv");
        command(Open<ProfileSettings>(ModuleType.ProfileSettings).ViewModel);
        // Pumps the message loop for up to 30 seconds until any message appears, so work waiting
        // on the UI thread can run.
        for (var end = DateTime.Now.AddSeconds(30); !Addin.Messages.Shown.Any() && DateTime.Now < end; Thread.Sleep(10))
            Application.DoEvents();
        // Exactly the success message must have been shown.
        Assert.Equal(new[] { success }, Addin.Messages.Shown);
        var csv = Assert.Single(Directory.GetFiles(folder, "*.csv").Except(before));
        // Parses the zip written beside the CSV, not the CSV itself.
        return GarrarenApi.Store.ReadZippedCsv(File.ReadAllBytes(csv + ".zip"));
    }
}
