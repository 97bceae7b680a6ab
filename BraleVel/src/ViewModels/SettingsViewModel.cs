/*
 * Exposes the current user's Settings object, read from the main form's view model when Init is
 * called; until then it is null.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;

using BraleVel.Models;
using BraleVel.Utils;

namespace BraleVel.ViewModels
{
    [POCOViewModel()]
    public class SettingsViewModel
    {
        public virtual Settings Settings { get; set; }

        public void Init()
        {
            Settings = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings;
        }
    }
}
