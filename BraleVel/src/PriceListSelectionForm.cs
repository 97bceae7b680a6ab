using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BraleVel
{
    /// <summary>
    /// Asks which supplier group and which of its price lists (or "ALL") a price update is applied to.
    /// </summary>
    public class PriceListSelectionForm : XtraForm
    {
        public string supplierGroup;
        public string priceList;

        private readonly ComboBoxEdit cboSupplierGroup = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit cboPriceList = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom };

        public PriceListSelectionForm()
        {
            Text = "Select Price List";
            Size = new System.Drawing.Size(360, 170);
            StartPosition = FormStartPosition.CenterParent;
            // Docked controls later in the collection are docked first. This reversed order shows
            // the Supplier Group label, its box, the Price List label and its box from the top,
            // with OK at the bottom.
            Controls.AddRange(new Control[] { cboPriceList, new LabelControl { Text = "Price List", Dock = DockStyle.Top }, cboSupplierGroup, new LabelControl { Text = "Supplier Group", Dock = DockStyle.Top }, btnOk });
            cboSupplierGroup.Properties.Items.AddRange(Autodesk.Fabrication.DB.Database.SupplierGroups.Select(x => x.Name).ToArray());
            cboSupplierGroup.EditValueChanged += (s, e) => FillPriceLists();
            btnOk.Click += btnOk_Click;
        }

        private void FillPriceLists()
        {
            cboPriceList.Properties.Items.Clear();
            // "ALL" is always offered first and is selected after each refill. A group name with
            // no match leaves it as the only choice.
            cboPriceList.Properties.Items.Add("ALL");
            var group = Autodesk.Fabrication.DB.Database.SupplierGroups.FirstOrDefault(x => x.Name == cboSupplierGroup.EditValue?.ToString());
            if (group != null)
                cboPriceList.Properties.Items.AddRange(group.PriceLists.Select(x => x.Name).ToArray());
            cboPriceList.EditValue = "ALL";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK does nothing while either box is empty.
            if (cboSupplierGroup.EditValue == null || cboPriceList.EditValue == null)
                return;
            supplierGroup = cboSupplierGroup.EditValue.ToString();
            priceList = cboPriceList.EditValue.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
