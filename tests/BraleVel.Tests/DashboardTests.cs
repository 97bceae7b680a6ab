/*
 * Drives the add-in's main form through sign-in and the dashboard screens, and checks what each
 * dashboard view model shows for the seeded service data. Several tests change shared state first.
 * SetLastLogin writes the previous-login row that signing in compares against. WithSyncedJob
 * creates a project with imported items on the service and tags the open Fabrication job with its
 * guid only while an action runs. OwnServer is used where a test needs the service to answer as
 * paid or unpaid, or needs to stop it partway.
 */
using System.Text;
using BraleVel.Database;
using BraleVel.Modules;
using Xunit;

namespace BraleVel.Tests;

public class DashboardTests
{
    /// <summary>
    /// Organization and user guids of the seed. The user guid keys the T_LOGINS row and is recorded
    /// as the importer in WithSyncedJob.
    /// </summary>
    const string Org = "a1c90f00-0000-4000-8000-00000000b001";
    const string UserGuid = "0b7e4c2a-1d3f-4a5b-9c6d-000000000001";

    [Fact]
    public void TheAccountScreenListsTheSubscriptionsAndSavesTheChosenOrganizationAndApplication()
    {
        // Starting signed out must land on the Login screen, which is where the organization and
        // application are chosen.
        var form = Addin.Start(signedIn: false);
        var login = Assert.IsType<Login>(form.ViewModel.SelectedModule);

        SignIn(login);

        // Exactly these two messages, in this order: one after the login button and one after
        // save.
        Assert.Equal(new[] { "Login successful.\nPlease select the Organization and Application", "Save successful." }, Addin.Messages.Shown);
        var stored = DatabaseClient.GetLocalSettings();
        Assert.Equal(("tok-brale-0001", Org, "app-fab-0001", "GARRAREN Fabrication Prices (Fabrication)"),
            (stored.ApiToken, stored.OrganizationGuid, stored.ApplicationGuid, stored.ApplicationName));
        Assert.True(form.ViewModel.CurrentUserInformation.IsLoggedIn);
        Assert.IsType<AddinDashboard>(form.ViewModel.SelectedModule);
    }

    [Fact]
    public void AnUnpaidSubscriptionStopsTheSessionWithExpiredAndLeavesOnlyTheAccountScreen()
    {
        using var unpaid = new OwnServer(paid: false);
        var form = Addin.Start(paid: false);

        Assert.True(form.ViewModel.Expired);
        Assert.Null(form.ViewModel.CurrentUserInformation.CurrentProfileId);
        var account = Assert.IsType<Login>(form.ViewModel.SelectedModule);
        // While expired, navigating elsewhere is refused and the Account screen stays selected and
        // on the form.
        Ui.Navigate(form, "Price Update History");
        Ui.Navigate(form, "Job Items");
        Assert.Same(account, form.ViewModel.SelectedModule);
        Assert.True(form.Contains(account));

        SignIn(account);
        Assert.Same(form.ViewModel.SelectedModule, Assert.IsType<Login>(Ui.Screen(form)));
        // The message is counted rather than matched once, because it appears more than once
        // across the start, the two refused navigations and the sign-in.
        Assert.Equal(4, Addin.Messages.Shown.Count(x => x == "Your GARRAREN subscription has ended. Only the Account screen is available."));
    }

    [Fact]
    public void SignInLoadsTheProfileAndThePermissionsOfEachUserByEmail()
    {
        var vm = Addin.Start().ViewModel;

        Assert.False(vm.Expired);
        Assert.Equal("prof-0000-global", vm.CurrentUserInformation.CurrentProfileId);
        // Permissions are looked up by user email. The buyer may sync but not clone, and an email
        // the seed doesn't know has no permissions.
        Assert.True(vm.HasPermission("estimator@brale.test", "CLONE_PROFILE"));
        Assert.True(vm.HasPermission("buyer@brale.test", "INITIATE_PROFILE_ITEMS_SYNC"));
        Assert.False(vm.HasPermission("buyer@brale.test", "CLONE_PROFILE"));
        Assert.False(vm.HasPermission("nobody@brale.test", "INITIATE_PROFILE_ITEMS_SYNC"));
    }

    [Fact]
    public void AScreenThatCannotLoadSaysWhyAndTheScreenBeforeStaysSelected()
    {
        using var own = new OwnServer(paid: true);
        var form = Addin.Start();
        var dashboard = Assert.IsType<AddinDashboard>(form.ViewModel.SelectedModule);
        own.Server.Stop();   // the service can no longer be reached

        form.ViewModel.SelectModule(ModuleType.MaterialVendorsDashboard);

        // A failed load keeps both the previous module type and the same module instance. Exactly
        // one message, and it is not empty, explains the failure.
        Assert.Equal((ModuleType.AddinDashboard, (object)dashboard), (form.ViewModel.SelectedModuleType, form.ViewModel.SelectedModule));
        Assert.NotEmpty(Assert.Single(Addin.Messages.Shown));
    }

    [Fact]
    public void TheAddinDashboardCountsAlertsAndQuotesSinceTheLastLogin()
    {
        // Set before Start, so the counts compare against this date and not against a login stored
        // by an earlier test.
        SetLastLogin("December 3, 2025");
        var form = Addin.Start();

        var vm = Assert.IsType<AddinDashboard>(form.ViewModel.SelectedModule).ViewModel;
        Assert.Equal("0", vm.AlertsSinceLastLogin);   // the alert of December 1
        Assert.Equal("1", vm.QuotesSinceLastLogin);   // the quote of December 5
        Assert.Equal("1", vm.CurrentFabShopBackOrders);
        // The expected value is read from the service's NEW price updates for the application, so
        // the check follows whatever the seed holds.
        Assert.Equal(Addin.Server.Store.PriceUpdates("app-fab-0001", "NEW").Count.ToString(), vm.UnAppliedUpdates);
        Assert.Equal("December 1, 2025", Assert.Single(vm.Alerts).FormattedDate);
        Assert.NotNull(Assert.Single(vm.News).ManufacturerLogo);
    }

    [Fact]
    public void ThePriceManagementDashboardShowsTheProfileAndTheUnappliedUpdates()
    {
        var form = Addin.Start();
        form.ViewModel.SelectModule(ModuleType.PriceManagementDashboard);

        var vm = Assert.IsType<PriceManagementDashboard>(form.ViewModel.SelectedModule).ViewModel;
        // The profile item count is formatted with N0, which adds thousands separators, after a
        // fixed label.
        Assert.Equal("Total Profile Items Loaded in GARRAREN: " + form.ViewModel.CurrentUserInformation.CurrentProfileItemCount.ToString("N0"), vm.CurrentProfileItems);
        Assert.Equal(Addin.Server.Store.PriceUpdates("app-fab-0001", "NEW").Count.ToString(), vm.UnappliedPriceUpdates);
        Assert.Equal(4, vm.ProfileItemStatuses.Count);
    }

    [Fact]
    public void TheProjectDashboardAsksForASyncFirstThenShowsTheJobAndItsLatestSync()
    {
        var form = Addin.Start();
        form.ViewModel.SelectModule(ModuleType.ProjectDashboard);
        var unsynced = Assert.IsType<ProjectDashboard>(form.ViewModel.SelectedModule);
        // The open job carries no service guid yet. The dashboard therefore reports JobExists as
        // false and shows the never-synchronized notice instead of figures.
        Assert.False(unsynced.ViewModel.JobExists);
        Assert.Contains(unsynced.Controls.Cast<System.Windows.Forms.Control>(), c => c.Text.StartsWith("Job was never synchronized with GARRAREN"));

        // Set again before the second Start, so QuotesSinceLastLogin counts only the quote after
        // this date.
        SetLastLogin("December 3, 2025");
        WithSyncedJob(() =>
        {
            // A new form is started inside the action, while the job is tagged, so that it reads
            // the synced project.
            form = Addin.Start();
            form.ViewModel.SelectModule(ModuleType.ProjectDashboard);

            var vm = Assert.IsType<ProjectDashboard>(form.ViewModel.SelectedModule).ViewModel;
            Assert.Equal(("Sample Job", "J-1001"), (form.ViewModel.JobName, form.ViewModel.JobNumber));
            // Today's import is the latest sync, so its date is the one shown, in the same long
            // date form the dashboards use.
            Assert.Equal(DateTime.Today.ToString("MMMM d, yyyy"), vm.JobItemsLastSentToGARRAREN);
            // The two imported items have codes priced nowhere, so both count as items without an
            // active price.
            Assert.Equal(("2", "2", "1", "1", "1"), (vm.TotalItems, vm.ItemsWithoutActivePrice, vm.CurrentFabShopBackOrders, vm.QuotesSinceLastLogin, vm.ExpectedVendorDeliveries));
            // Both unpriced items fall under the Price-On-Application availability status.
            Assert.Equal(2, vm.JobAvailabilityStatuses.Single(s => s.Argument == "Price-On-Application").Value);
            Assert.Equal(new[] { "Brale Mechanical", "Northside Supply" }, vm.Teams.Select(t => t.Organization.Name));
            Assert.All(vm.Teams, t => Assert.NotNull(t.OrganizationLogo));
        });
    }

    [Fact]
    public void TheJobSyncDashboardComparesTheJobAndListsEverySync()
    {
        WithSyncedJob(() =>
        {
            var form = Addin.Start();
            form.ViewModel.SelectModule(ModuleType.SyncJobDashboard);

            var vm = Assert.IsType<SyncJobDashboard>(form.ViewModel.SelectedModule).ViewModel;
            // The Autodesk side counts the open job's 6 items over 2 services. The add-in side
            // counts only the 2 imported items over their 2 services.
            Assert.Equal(("6", "2", "2", "2"), (vm.AutodeskJobItems, vm.AutodeskJobServices, vm.GarrarenAddinJobItems, vm.GarrarenAddinJobServices));
            Assert.Equal(new[] { "Domestic Cold Water", "Supply Air" }, vm.Services);
            Assert.Equal(new[] { "Ductwork", "Pipework" }, vm.ServiceTypes);
            // Syncs are listed oldest first: the earlier sync taken from the job's reference, then
            // today's import with its 2 items and 2 service types.
            Assert.Equal(new[] { ("2025-11-02", "Erin Estimator", "Item Count: 3", "Service Type Count: 1"),
                                 (DateTime.Today.ToString("yyyy-MM-dd"), "Erin Estimator", "Item Count: 2", "Service Type Count: 2") },
                vm.SyncItems.Select(s => (s.SyncDate, s.FullName, s.ItemCount, s.Services)));
        });
    }

    // The service's copy of the job: synchronized once before (an AddinSyncDate reference) and once today with two
    // items whose codes have no price anywhere. The open job is tagged with it while the action runs.
    static void WithSyncedJob(Action action)
    {
        var store = Addin.Server.Store;
        // The reference value is date;name;item count;service type count. The sync dashboard reads
        // it back as the earlier sync row.
        var guid = (string)store.CreateProject(Org, "{\"number\":\"J-1001\",\"name\":\"Sample Job\",\"external_references\":[" +
            "{\"type\":\"2025-11-02\",\"description\":\"AddinSyncDate\",\"value\":\"2025-11-02;Erin Estimator;3;1\"}]}")["garraren_guid"];
        // The items go in as a zipped CSV, with the seed's user recorded as the importer. Their
        // codes match no price, which the project dashboard test relies on.
        store.ImportJobItems(Org, guid, UserGuid, Zip("Item Globally Unique ID,Code,Service,Service Type\r\n" +
            "it-1,TEST-PIPE-1,Domestic Cold Water,Pipework\r\nit-2,TEST-DUCT-1,Supply Air,Ductwork\r\n"));
        // Single throws unless the job has exactly one custom field with this description. That
        // field's value is what ties the open job to the service project.
        var tag = (Autodesk.Fabrication.CustomJobDataStringValue)Autodesk.Fabrication.Job.Info.Custom.Single(x => x.Data.Description == "GARRAREN Guid");
        tag.Value = guid;
        // The tag is cleared in finally, so later tests see an unsynced job even when the action
        // fails.
        try { action(); }
        finally { tag.Value = string.Empty; }
    }

    static byte[] Zip(string csv)
    {
        using var ms = new MemoryStream();
        // ToArray runs after the using block, once Save has written the whole archive into the
        // stream.
        using (var zip = new Ionic.Zip.ZipFile())
        {
            zip.AddEntry("items.csv", Encoding.ASCII.GetBytes(csv));
            zip.Save(ms);
        }
        return ms.ToArray();
    }

    // The previous login as the add-in stores it (Login reads it, then stores today).
    static void SetLastLogin(string date) =>
        Addin.Sql("INSERT OR REPLACE INTO T_LOGINS (USERNAME, LAST_LOGIN) VALUES (@Username, @LastLogin)", ("@Username", UserGuid), ("@LastLogin", date));

    // Signs in on the Account screen with the seed's user, chooses its only organization and application, and saves.
    static void SignIn(Login account)
    {
        account.txtUsername.EditValue = "estimator@brale.test";
        account.txtPassword.EditValue = "brale-pass";
        Click(account.btnLogin);
        // Assert.Single fails if the seed offers more than one organization or application, so the
        // choice is never ambiguous.
        account.lkpOrganization.EditValue = Assert.Single(account.ViewModel.Subscriptions);
        account.lkpApplication.EditValue = Assert.Single(account.ViewModel.ApplicationList);
        Click(account.btnSave);
    }

    // A click as the user makes it: only on an enabled button.
    static void Click(System.Windows.Forms.Control button)
    {
        Assert.True(button.Enabled);
        // OnClick is protected on Control, so reflection is used to raise Click on whatever
        // control type is passed in.
        typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(button, new object[] { EventArgs.Empty });
    }
}
