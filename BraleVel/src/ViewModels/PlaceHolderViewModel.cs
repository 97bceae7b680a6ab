/*
 * Empty POCO view model with no state or commands; its public constructor allows direct creation
 * as well as through the POCO factory.
 */
using BraneNo.Models;
using BraleVel.Controls;
using BraleVel.Models;
using BraleVel.Services;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System.Net.Http;

namespace BraleVel.ViewModels
{
    [POCOViewModel()]
    public class PlaceHolderViewModel
    {
      public PlaceHolderViewModel()
        {
            
        }


    }

}
