/*
 * Exercises DatabaseClient's local store directly: config values and local settings, per-user last
 * login dates, and a draft RFQ with its vendors and items. Each test first reads Addin.DataRoot
 * and discards the value, so that property's setup runs before the store is used.
 */
using BraleVel.Database;
using BraleVel.Models;
using Xunit;

namespace BraleVel.Tests;

public class DatabaseTests
{
    [Fact]
    public void SettingsAreStoredAsOneRowAndReadBack()
    {
        _ = Addin.DataRoot;
        DatabaseClient.SetConfigValue("TestKey", "a");
        // Writing the same key twice keeps the second value. Reading a key that was never written
        // gives null, not an empty string.
        DatabaseClient.SetConfigValue("TestKey", "b");
        var settings = DatabaseClient.GetLocalSettings();
        settings.OrganizationName = "Brale Mechanical";
        DatabaseClient.SetLocalSettings(settings);

        Assert.Equal("b", DatabaseClient.GetConfigValue("TestKey"));
        Assert.Null(DatabaseClient.GetConfigValue("NoSuchKey"));
        Assert.Equal("Brale Mechanical", DatabaseClient.GetLocalSettings().OrganizationName);
    }

    [Fact]
    public void LastLoginIsEmptyForANewUserThenToday()
    {
        _ = Addin.DataRoot;
        // A fresh guid guarantees no login row exists yet, so the first read must be empty.
        var user = Guid.NewGuid().ToString();

        Assert.Equal(string.Empty, DatabaseClient.GetLastLogin(user));
        DatabaseClient.UpdateLastLogin(user);
        // A second update for the same user must not fail, and the stored text must still be
        // today's date in MMMM d, yyyy form.
        DatabaseClient.UpdateLastLogin(user);

        Assert.Equal(DateTime.Now.ToString("MMMM d, yyyy"), DatabaseClient.GetLastLogin(user));
    }

    [Fact]
    public void ADraftRfqIsStoredWithItsVendorsAndItemsUntilSent()
    {
        _ = Addin.DataRoot;
        var job = Guid.NewGuid().ToString();
        var rfq = new RFQ
        {
            number = "RFQ-1",
            name = "Copper",
            vendors = new List<Vendor> { new Vendor { garraren_commerce_guid = "v1", name = "Northside" } },
            delivery = new RFQDelivery { ship_via = "Ground", deliver_to = "Yard" },
            dates = new RFQDates { respond_by = new DateTime(2027, 1, 15) },
            auto_submit = true,
            job_items = new List<JobItemDetailView> { new JobItemDetailView { quantity = 3, description = "Pipe", org_system_id = "PIPE-CU-050" } },
        };

        DatabaseClient.InsertDraftRfq(job, rfq);
        // GetRfq with the job guid finds that job's draft. Its id is then used to read the full
        // record and the draft's items.
        var id = DatabaseClient.GetRfq(job).id;
        var stored = DatabaseClient.GetRfq(id);
        var items = DatabaseClient.GetDraftRfqItems(id);
        // Once the RFQ is marked sent, the job has no draft, so GetRfq(job) gives a record whose
        // id is 0.
        DatabaseClient.MarkRFQSent(id);

        Assert.Equal(("RFQ-1", "Copper", "Ground", "Yard", new DateTime(2027, 1, 15), true), (stored.number, stored.name, stored.ship_via, stored.deliver_to, stored.respond_by, stored.auto_submit));
        Assert.Equal("Northside", Assert.Single(stored.vendors).name);
        // quantity is cast to double before the comparison, so the check holds whatever numeric
        // type the item stores it as.
        Assert.Equal(("Pipe", 3.0), (Assert.Single(items).description, (double)items[0].quantity));
        Assert.Equal(0, DatabaseClient.GetRfq(job).id);
    }
}
