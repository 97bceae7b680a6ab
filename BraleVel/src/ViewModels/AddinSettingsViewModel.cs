/*
 * A POCO view model whose Init does nothing and which holds no state.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;

namespace BraleVel.ViewModels
{
    [POCOViewModel]
    public class AddinSettingsViewModel
    {
        protected AddinSettingsViewModel()
        {
        }

        public void Init()
        {
            
        }
    }
} 
