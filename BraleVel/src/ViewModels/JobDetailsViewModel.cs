/*
 * Init sets JobExists from whether a job guid was present at construction. When one was present,
 * it also parses the main view model's last login text into lastLoginDate.
 */
using BraleVel.Models;
using BraleVel.API;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using System;
using System.Net.NetworkInformation;
using BraleVel.Database;

namespace BraleVel.ViewModels
{
    [POCOViewModel]
    public class JobDetailsViewModel
    {
        /// <summary>
        /// Captured once when the instance is built. A job guid set afterwards is not seen by Init.
        /// </summary>
        private string JobGarrarenGuid = AppProvider.MainForm.ViewModel.JobGuid;
        private DateTime lastLoginDate;

        protected JobDetailsViewModel()
        {
        }

        public virtual bool JobExists { get; set; }

        public void Init()
        {
            if(string.IsNullOrEmpty(JobGarrarenGuid))
            {
                JobExists = false;
                return;
            }

            JobExists = true;

            if (!string.IsNullOrEmpty(AppProvider.MainForm.ViewModel.LastLogin))
            {
                // Parsing uses the current culture and throws FormatException on text it cannot
                // read.
                lastLoginDate = DateTime.Parse(AppProvider.MainForm.ViewModel.LastLogin);
            }
        }
    }
}
