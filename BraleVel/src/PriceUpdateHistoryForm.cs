using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraleVel.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BraleVel
{
    /// <summary>
    /// Shows the downloads of one price update: when it was downloaded and applied, by whom, its
    /// counts and its reports.
    /// </summary>
    public class PriceUpdateHistoryForm : XtraForm
    {
        public PriceUpdateHistoryForm(List<CatalogUpdateDownload> downloads)
        {
            Text = "Price Update History";
            Size = new System.Drawing.Size(900, 400);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView { GridControl = grid };
            view.OptionsBehavior.ReadOnly = true;
            // A null list shows an empty grid. The anonymous type's property names become the
            // columns, and a missing meta leaves its three cells empty. Report URLs are joined
            // with ", ".
            grid.DataSource = (downloads ?? new List<CatalogUpdateDownload>()).Select(x => new
            {
                Downloaded = x.downloaded,
                Applied = x.applied,
                User = x.user,
                Total = x.meta?.total,
                AppliedItems = x.meta?.applied,
                Excluded = x.meta?.excluded,
                Reports = string.Join(", ", (x.reports ?? new List<Reports>()).Select(r => r.url)),
            }).ToList();
            Controls.Add(grid);
        }
    }
}
