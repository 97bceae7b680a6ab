// Stand-in for the DevExpress splash-screen manager (DevExpress is not served here): one non-modal wait form on the calling thread, and a small "Loading" panel as overlay; never throws.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen;

public interface IOverlaySplashScreenHandle { }

public sealed class SplashScreenManager
{
    static WaitForm current;

    public static SplashScreenManager Default { get; } = new();

    /// <summary>
    /// Throw flags are ignored here: a repeated ShowForm, or CloseForm with nothing open, just
    /// returns, whereas DevExpress throws when that flag is true.
    /// </summary>
    public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened = false)
    {
        if (current != null && !current.IsDisposed) return;
        try
        {
            var form = (WaitForm)Activator.CreateInstance(splashFormType);
            current = form;
            var owner = parentForm != null && !parentForm.IsDisposed && parentForm.Visible ? parentForm : null;
            var area = owner != null ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.X + (area.Width - form.Width) / 2, area.Y + (area.Height - form.Height) / 2);
            if (owner != null) form.Owner = owner;
            form.Show();
            form.Refresh();
        }
        catch { }
    }

    public static void CloseForm(bool throwExceptionIfNotOpened = false)
    {
        var form = current;
        current = null;
        try { if (form != null && !form.IsDisposed) { form.Owner = null; form.Close(); form.Dispose(); } }
        catch { }
    }

    public void SetWaitFormDescription(string description)
    {
        try { if (current != null && !current.IsDisposed) current.SetDescription(description); }
        catch { }
    }

    public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner)
    {
        var handle = new OverlayHandle();
        try
        {
            if (owner == null || owner.IsDisposed) return handle;
            var panel = new Label { Text = "Loading ...", AutoSize = false, Size = new Size(160, 40), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info };
            panel.Location = new Point((owner.ClientSize.Width - panel.Width) / 2, (owner.ClientSize.Height - panel.Height) / 2);
            owner.Controls.Add(panel);
            panel.BringToFront();
            panel.Refresh();
            handle.Panel = panel;
        }
        catch { }
        return handle;
    }

    public static void CloseOverlayForm(IOverlaySplashScreenHandle handle)
    {
        try
        {
            if (handle is OverlayHandle h && h.Panel != null)
            {
                var panel = h.Panel;
                h.Panel = null;
                panel.Parent?.Controls.Remove(panel);
                panel.Dispose();
            }
        }
        catch { }
    }

    sealed class OverlayHandle : IOverlaySplashScreenHandle { public Control Panel; }
}
