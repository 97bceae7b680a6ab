/*
 * POCO view model for the material vendors dashboard; its protected constructor leaves creation to
 * the DevExpress POCO factory, and Init does no work.
 */
using BraleVel.Controls;
using BraleVel.Models;
using BraleVel.Services;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net.Http;

namespace BraleVel.ViewModels
{
    [POCOViewModel()]
    public class MaterialVendorsDashboardViewModel
    {
        protected MaterialVendorsDashboardViewModel() { }
        public void Init()
        {

        }
    }
}
