/*
 * Inserts two price-update status rows, shows them in the status report and checks that Exclude on
 * the second row removes it from both the grid and the status change report read back from the
 * database.
 */
using BraleVel.Database;
using BraleVel.Modules;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BraleVel.Tests;

public class ScreenTests
{
    [Fact]
    public void StatusReportShowsItsRowsAndExcludeActsOnTheFocusedRow()
    {
        var form = Addin.Start();
        var priceUpdateId = Guid.NewGuid().ToString();
        // Both rows share the new PriceUpdateId, so the report sees exactly these two.
        Addin.Sql("INSERT INTO T_PRICE_UPDATES_ITEMS (PriceUpdateId, OrgId, BratenexCode, ADStatus, Status, UpdateStatusCode) VALUES (@Id, 'A', 'H1', 'A', 'D', 4), (@Id, 'B', 'H2', 'A', 'P', 4)", ("@Id", priceUpdateId));
        var report = new PriceUpdateStatusReport(priceUpdateId, "pu-0001", "FULL", DateTime.Today);
        form.AddUserControlToContainer(report);
        form.Show();
        var view = Ui.Field<GridView>(report, "grvPriceUpdateStatusReport");

        Assert.Equal(2, view.DataRowCount);
        // Excluding row 1 is expected to leave only OrgId A, in the database and in the grid.
        view.PerformButtonClick(1, Ui.Field<GridColumn>(report, "btnExclude"));

        Assert.Equal("A", Assert.Single(DatabaseClient.GetStatusChangeReport(priceUpdateId).Rows.Cast<System.Data.DataRow>())["OrgId"]);
        Assert.Equal(1, view.DataRowCount);
        Assert.Equal("A", view.GetRowCellValue(0, "OrgId"));
        form.Close();
    }
}
