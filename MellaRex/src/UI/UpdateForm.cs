using System.Drawing;
using System.Windows.Forms;

namespace MellaRex.UI
{
    /// <summary>The download of a new version: its progress, and Cancel.</summary>
    public class UpdateForm : Form
    {
        private readonly ProgressBar pbDownload = new ProgressBar { Location = new Point(12, 34), Size = new Size(316, 20) };
        private readonly Button btCancel = new Button { Text = "Cancel", Location = new Point(253, 64), DialogResult = DialogResult.Cancel };

        public UpdateForm()
        {
            Text = "Downloading the new version";
            ClientSize = new Size(340, 98);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "Downloading the new version ...", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(pbDownload);
            Controls.Add(btCancel);
            CancelButton = btCancel;
        }

        public void SetProgress(int percent)
        {
            pbDownload.Value = percent;
        }
    }
}
