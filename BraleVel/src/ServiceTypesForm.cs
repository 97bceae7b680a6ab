/*
 * Builds the list of the user's configured services whose name matches the service type of at
 * least one item in the current Fabrication job, shows that list in a grid, and returns OK when
 * confirmed.
 */
using Autodesk.Fabrication;
using BraleVel.Models;
using BraleVel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BraleVel
{
    public partial class ServiceTypesForm : DevExpress.XtraEditors.XtraForm
    {
        public List<Models.Services> services = new List<Models.Services>();
        public ServiceTypesForm()
        {
            InitializeComponent();

            
            foreach (Item item in Autodesk.Fabrication.Job.Items)
            {

               Models.Services srv = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.services.Where(x => x.Name == item.ServiceType.Name).FirstOrDefault();

                // Skips job service types with no configured match, and adds each service once by
                // name, so many items sharing a type give one row.
                if (srv != null && services.Where(x => x.Name == srv.Name).FirstOrDefault() == null)
                {
                    services.Add(srv);
                }
            }

            grdServices.DataSource = services;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
