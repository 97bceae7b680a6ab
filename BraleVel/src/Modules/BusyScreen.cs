using DevExpress.XtraWaitForm;

namespace BraleVel.Modules
{
    /// <summary>
    /// The wait form shown while a long job runs; its text is set through SetWaitFormDescription.
    /// </summary>
    public class BusyScreen : WaitForm
    {
    }
}
