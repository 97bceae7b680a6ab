/*
 * A POCO view model that holds no state. Its Init does nothing.
 */
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;


namespace BraleVel.ViewModels
{
    [POCOViewModel]
    public class FabricationSettingsViewModel
    {
        protected FabricationSettingsViewModel()
        {
        }

        public void Init()
        {

        }
    }
}
