/*
 * Shows a caller-supplied list of item update history records in a read-only grid, bound after
 * designer setup.
 */
using System.Collections.Generic;
using BraneNo.Models;
using DevExpress.XtraEditors;

namespace BraleVel.Forms;

public partial class ItemHistoryForm : XtraForm
{
    public ItemHistoryForm(List<ItemUpdateHistory> items)
    {
        InitializeComponent();
        grdHistory.DataSource = items;
    }
}
