/*
 * Dashboard control that shows price-update statistics and charts from its view model.
 * InitViewModel refreshes the view model on every call but wires the bindings only on the first,
 * so later calls reuse them. Both buttons hand off to handlers on the main form.
 */
using BraneNo.Models;
using BraleVel.ViewModels;
using DevExpress.Utils.MVVM;
using System;
using System.Windows.Forms;
using BraleVel.Utils;

namespace BraleVel.Modules
{
    public partial class PriceManagementDashboard : BaseModule
    {
        /// <summary>
        /// Set at the end of InitBindings so that repeated InitViewModel calls don't add the same
        /// bindings again.
        /// </summary>
        private bool IsBindingInitialized;
        public PriceManagementDashboard() : base(typeof(PriceManagementDashboardViewModel))
        {
            InitializeComponent();
        }
        public PriceManagementDashboardViewModel ViewModel
        {
            get { return GetViewModel<PriceManagementDashboardViewModel>(); }
        }

        public override void InitViewModel()
        {
            // Init runs before the binding check, so the view model is refreshed on every call,
            // even once bindings exist.
            ViewModel.Init();

            if (!IsBindingInitialized)
            {
                InitBindings();
            }
        }

        private void InitBindings()
        {
            mvvmContext.ViewModelType = typeof(PriceManagementDashboardViewModel);

            var fluent = mvvmContext.OfType<PriceManagementDashboardViewModel>();
            fluent.SetBinding(lblTotalItems, ed => ed.Text, x => x.CurrentProfileItems);
            lblTitle.Text = "Price Management Dashboard";
            fluent.SetBinding(lblUnappliedUpdates, ed => ed.Text, x => x.UnappliedPriceUpdates);
            fluent.SetBinding(lblVendorQuotes, ed => ed.Text, x => x.VendorQuotes);
            fluent.SetBinding(lblProfileLastSync, ed => ed.Text, x => x.LastProfileSync);
            // The status and applied-items sources read their lists from this source's current
            // record, so it gets its data before their DataMember is reassigned.
            fluent.SetBinding(catalogUpdateBindingSource, ed => ed.DataSource, x => x.AppliedUpdates);
            // the runtime here drops the designer's child members, set while the parent had no list yet
            statusCountsBindingSource.DataMember = "StatusCounts";
            appliedItemsBindingSource.DataMember = "AppliedItems";
            fluent.SetBinding(garrarenPieChartBindingSource, ed => ed.DataSource, x => x.ProfileItemStatuses);

            IsBindingInitialized = true;
        }

        private void btnApplyQuote_Click(object sender, EventArgs e)
        {
            // Reuses the main form's quotes handler, passing null for both sender and event args.
            AppProvider.MainForm.accQuotes_Click(null, null);
        }

        private void btnApplyPU_Click(object sender, EventArgs e)
        {
            AppProvider.MainForm.accPriceUpdates_Click(null, null);
        }
    }
}
