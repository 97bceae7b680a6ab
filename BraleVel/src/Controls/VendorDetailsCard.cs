using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.XtraEditors;

namespace BraleVel.Controls
{
    /// <summary>
    /// Shows the focused vendor: logo, number and name, address, phone numbers and account reps.
    /// </summary>
    public class VendorDetailsCard : XtraUserControl
    {
        private readonly PictureBox picLogo = new PictureBox { Dock = DockStyle.Top, Height = 90, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly LabelControl lblDetails = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };

        public VendorDetailsCard()
        {
            // The Fill label is added before the Top picture because docking lays out the
            // last-added control first. In the other order the label would claim the whole card.
            Controls.Add(lblDetails);
            Controls.Add(picLogo);
        }

        public void SetDisplay(string number, string name, string logoUrl, string address, List<Phone> phoneNumbers, List<AccountRep> accountReps)
        {
            picLogo.Image = string.IsNullOrEmpty(logoUrl) ? null : AppProvider.MainForm.ViewModel.BraneNoClient.GetImageFromUrl(logoUrl);
            var lines = new List<string> { $"{number} {name}", address, "Phone numbers:" };
            // A null list shows only its heading.
            lines.AddRange((phoneNumbers ?? new List<Phone>()).Select(x => $"  {x.type}: {x.number}"));
            lines.Add("Account reps:");
            lines.AddRange((accountReps ?? new List<AccountRep>()).Select(x => $"  {x.name} {x.email} {x.phone_number}"));
            lblDetails.Text = string.Join(Environment.NewLine, lines);
        }
    }
}
