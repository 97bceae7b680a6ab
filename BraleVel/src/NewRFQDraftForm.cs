using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BraleVel
{
    /// <summary>
    /// Asks for the header of a new RFQ draft: number, name, ship via, deliver to, respond by,
    /// comment, auto submit and the vendors, filled as the Draft RFQ header is.
    /// </summary>
    public class NewRFQDraftForm : XtraForm
    {
        /// <summary>
        /// The grid is bound to this same list object, so the vendors added or removed here are
        /// what the caller reads after OK.
        /// </summary>
        public List<Vendor> vendors = new List<Vendor>();
        public TextEdit txtNumber = new TextEdit();
        public TextEdit txtName = new TextEdit();
        public ComboBoxEdit txtShipVia = new ComboBoxEdit();
        public LookUpEdit txtDeliverTo = new LookUpEdit();
        public DateEdit txtRespondBy = new DateEdit();
        public MemoEdit txtComment = new MemoEdit { Height = 60 };
        public CheckEdit chkAutoSubmit = new CheckEdit();
        private readonly LookUpEdit lkpVendors = new LookUpEdit();
        private readonly GridControl grdVendors = new GridControl { Height = 120 };
        private readonly GridView grvVendors = new GridView();

        public NewRFQDraftForm()
        {
            Text = "New RFQ";
            Size = new System.Drawing.Size(520, 640);
            StartPosition = FormStartPosition.CenterParent;
            chkAutoSubmit.Properties.Caption = "Auto Submit";
            txtShipVia.Properties.Items.AddRange(new object[] { "Supplier Truck", "Customer Pick-Up", "Motor Common Carrier", "Tracking Ground", "Ground", "Air Express", "Air", "Private Parcel Service" });
            // Respond By starts one week from today's date.
            txtRespondBy.DateTime = DateTime.Today.AddDays(7);

            var apiToken = AppProvider.MainForm.ViewModel.LocalSettings.ApiToken;
            // The "AddressesApiPath" config value is a format string that takes the API token. A
            // null result leaves Deliver To with no data source.
            dynamic resultAddresses = ApiClient.Get(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("AddressesApiPath"), apiToken), null);
            txtDeliverTo.Properties.DataSource = resultAddresses?.rows;
            txtDeliverTo.Properties.DisplayMember = "description";
            // Value and display member are both description, so EditValue holds the address
            // description text.
            txtDeliverTo.Properties.ValueMember = "description";
            // At most 1000 vendors are requested for the lookup.
            var resultVendors = ApiClient.GetWithModel<Vendor>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("VendorsApiPath"), apiToken), new Dictionary<string, string> { { "limit", "1000" } });
            lkpVendors.Properties.DataSource = resultVendors?.rows;
            lkpVendors.Properties.DisplayMember = "name";

            grvVendors.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "name", Caption = "Vendor", Visible = true });
            grvVendors.GridControl = grdVendors;
            grdVendors.DataSource = vendors;
            var btnAddVendor = new SimpleButton { Text = "Add Vendor" };
            btnAddVendor.Click += btnAddVendor_Click;
            var btnRemoveVendor = new SimpleButton { Text = "Remove Vendor" };
            // A plain List raises no change events, so the grid is refreshed by hand after each
            // edit.
            btnRemoveVendor.Click += (s, e) => { grvVendors.DeleteRow(grvVendors.FocusedRowHandle); grvVendors.RefreshData(); };
            var btnOk = new SimpleButton { Text = "OK" };
            btnOk.Click += btnOk_Click;

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (var (caption, control) in new (string, Control)[] { ("Number", txtNumber), ("Name", txtName), ("Ship Via", txtShipVia), ("Deliver To", txtDeliverTo), ("Respond By", txtRespondBy), ("Comment", txtComment), ("", chkAutoSubmit), ("Vendors", lkpVendors), ("", btnAddVendor), ("", grdVendors), ("", btnRemoveVendor), ("", btnOk) })
            {
                // An empty caption adds no label, so the check box and buttons follow the previous
                // control directly.
                if (caption.Length > 0)
                    panel.Controls.Add(new LabelControl { Text = caption });
                control.Width = 460;
                panel.Controls.Add(control);
            }
            Controls.Add(panel);
        }

        private void btnAddVendor_Click(object sender, EventArgs e)
        {
            var vendor = lkpVendors.GetSelectedDataRow() as Vendor;
            // Vendors are matched on garraren_commerce_guid, so adding one already listed does
            // nothing. Clicking with nothing selected also does nothing.
            if (vendor != null && !vendors.Any(x => x.garraren_commerce_guid == vendor.garraren_commerce_guid))
            {
                // Only the guid and name are copied into a new Vendor, and the lookup row itself
                // is not stored.
                vendors.Add(new Vendor() { garraren_commerce_guid = vendor.garraren_commerce_guid, name = vendor.name });
                grvVendors.RefreshData();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // JobDetails reads the name without a null check.
            if (string.IsNullOrWhiteSpace(txtName.EditValue?.ToString()))
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
