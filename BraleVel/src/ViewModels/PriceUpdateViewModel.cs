/*
 * Declares an empty POCO view model with only a public parameterless constructor, marked for
 * DevExpress POCO processing, and no properties, commands or startup logic.
 */
using System.Net.Http;
using Microsoft.Win32;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using BraleVel.Models;
using BraneNo.Models;
using RestSharp;
using Newtonsoft.Json;
using BraleVel.Utils;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using DevExpress.Mvvm.POCO;
using BraneNo;

namespace BraleVel.ViewModels
{
    [POCOViewModel()]
    public class PriceUpdateViewModel
    {
        public PriceUpdateViewModel() { }
    }
}
