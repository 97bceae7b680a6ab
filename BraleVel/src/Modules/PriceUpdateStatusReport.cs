/*
 * Shows the status changes for one price update: the constructor keeps the update's ids, file type
 * and file date, which the designer's buttons pass on to the other reports and to the apply step.
 * On load the grid is filled from the database by the price update id. The row buttons exclude the
 * focused item or show its history.
 */
using System;
using System.Collections.Generic;

namespace BraleVel.Modules
{
    public partial class PriceUpdateStatusReport : BaseModule
    {
        private BraneNo.BraneNoClient api = Utils.AppProvider.MainForm.ViewModel.BraneNoClient;
        private string priceUpdateId = string.Empty;
        private string updateId = string.Empty;
        private string fileType = string.Empty;
        private DateTime fileDate = DateTime.Now;
        public PriceUpdateStatusReport(string priceUpdateId, string updateId, string fileType, DateTime fileDate) 
            : base(typeof(ViewModels.PriceUpdateViewModel))
        {
            InitializeComponent();
            this.priceUpdateId = priceUpdateId;
            this.updateId = updateId;
            this.fileType = fileType;
            this.fileDate = fileDate;
            lblTitle.Text = "Status Changes Report";
        }

        private void PriceUpdateStatusReport_Load(object sender, EventArgs e)
        {
            grdPriceUpdateStatusReport.DataSource = Database.DatabaseClient.GetStatusChangeReport(priceUpdateId);
        }
        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            // The focused row's Id is parsed as an integer, so a non-numeric value throws here.
            if (Database.DatabaseClient.ExcludePriceUpdateItem(int.Parse(grvPriceUpdateStatusReport.GetRowCellValue(grvPriceUpdateStatusReport.FocusedRowHandle, "Id").ToString()), 1))
            {
                // The row leaves the grid only when the database reports the exclusion succeeded.
                grvPriceUpdateStatusReport.DeleteRow(grvPriceUpdateStatusReport.FocusedRowHandle);
            }
        }

        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
            var orgId = grvPriceUpdateStatusReport.GetRowCellValue(grvPriceUpdateStatusReport.FocusedRowHandle, "OrgId").ToString();
            // The ITEM_HISTORY template is filled with the API token, current profile id and the
            // row's OrgId, in that order.
            using var history = new Forms.ItemHistoryForm(api.Get<BraneNo.Models.ItemUpdateHistory>(string.Format(api.Url("ITEM_HISTORY"), Utils.AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, Utils.AppProvider.MainForm.ViewModel.CurrentUserInformation.CurrentProfileId, orgId)).Rows);
            history.ShowDialog();
        }
    }
}
