/*
 * Shared main view model helpers: a permission check over the current user's settings, grid layout
 * save and restore through an XML file, and an email format test. HasPermission needs
 * CurrentUserInformation.Settings loaded first, and restore reads back the path that save wrote.
 */
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.CompilerServices;

namespace BraleVel.ViewModels
{
    public partial class MainViewModel
    {
        /// <summary>
        /// Holds a profile's identifier and display name as strings.
        /// </summary>
        public class Profile
        {
            public string ProfileGuid { get; set; }
            public string ProfileName { get; set; }
        }

        /// <summary>
        /// Takes the first entry whose email equals the username exactly, case included, and
        /// returns true on the first matching key; a missing user, null permissions or no matching
        /// key give false.
        /// </summary>
        public bool HasPermission(string username, string permissionKey)
        {
            // Find the user
            var user = CurrentUserInformation.Settings.user_permissions
                .Where(p => p.email == username)
                .FirstOrDefault();

            // Check if user and permissions exist
            if (user != null && user.permissions != null)
            {
                // Check if any permission matches the given key
                foreach (var permission in user.permissions)
                {
                    if (permission.key == permissionKey)
                    {
                        return true;
                    }
                }
            }

            // If user not found or permission not found, return false
            return false;
        }
        public void SaveGridLayout(GridView view, string filePath)
        {
            view.SaveLayoutToXml(filePath);
        }
        public void RestoreGridLayout(GridView view, string filePath)
        {
            // A missing file, such as before any save, leaves the view's current layout unchanged.
            if (File.Exists(filePath))
            {
                view.RestoreLayoutFromXml(filePath);
            }
        }
        private bool IsValidEmail(string email)
        {
            try
            {
                // Only the constructor matters here: a FormatException marks the text invalid, and
                // addr itself is never used.
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
