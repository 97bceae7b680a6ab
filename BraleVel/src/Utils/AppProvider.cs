using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace BraleVel.Utils
{
    /// <summary>
    /// Gives the view models and modules the main form and its progress panel.
    /// </summary>
    public static class AppProvider
    {
        public static MainForm MainForm { get; set; }

        public static IOverlaySplashScreenHandle ShowProgressPanel(Control owner, object options = null)
        {
            return SplashScreenManager.ShowOverlayForm(owner);
        }

        public static void CloseProgressPanel(IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
                SplashScreenManager.CloseOverlayForm(handle);
        }
    }
}
