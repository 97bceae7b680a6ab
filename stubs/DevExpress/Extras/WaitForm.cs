// Stand-in for the DevExpress wait-form base class (DevExpress is not served here): a plain Form with a caption and a description label.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm;

public class WaitForm : Form
{
    readonly Label captionLabel = new() { Dock = DockStyle.Top, Height = 28, Text = "Please wait", Font = new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold), TextAlign = ContentAlignment.BottomLeft };
    readonly Label descriptionLabel = new() { Dock = DockStyle.Fill, Text = "Loading ...", TextAlign = ContentAlignment.TopLeft };

    public WaitForm()
    {
        FormBorderStyle = FormBorderStyle.FixedSingle;
        ControlBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        ClientSize = new Size(300, 70);
        Padding = new Padding(12, 4, 12, 4);
        Controls.Add(descriptionLabel);
        Controls.Add(captionLabel);
    }

    public virtual void SetCaption(string caption) { captionLabel.Text = caption; captionLabel.Refresh(); }

    public virtual void SetDescription(string description) { descriptionLabel.Text = description; descriptionLabel.Refresh(); }
}
