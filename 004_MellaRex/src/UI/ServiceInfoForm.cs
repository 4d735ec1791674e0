using System;
using System.Drawing;
using System.Windows.Forms;
using MellaRex.Helpers;

namespace MellaRex.UI
{
    /// <summary>
    /// The program's window after sign-in: who is signed in, the data folder, the number of copies
    /// that auto-print makes, and sign-out.
    /// </summary>
    public class ServiceInfoForm : Form
    {
        public static ServiceInfoForm InfoForm { get; set; }

        public int copies = 1;

        private readonly Label lbUser = new Label { Location = new Point(12, 12), AutoSize = true };
        private readonly LinkLabel lbDataFolder = new LinkLabel { Location = new Point(12, 40), AutoSize = true };
        private readonly Label lbCopies = new Label { Text = "Copies:", Location = new Point(12, 72), AutoSize = true };
        private readonly NumericUpDown nudCopies = new NumericUpDown { Location = new Point(80, 70), Minimum = 1, Maximum = 99, Value = 1, Width = 50 };
        private readonly Button btSignOut = new Button { Text = "Sign out", Location = new Point(12, 110), Width = 90 };

        public ServiceInfoForm()
        {
            Text = "Photo Party Upload Helper";
            ClientSize = new Size(420, 150);
            StartPosition = FormStartPosition.CenterScreen;
            lbUser.Text = Program.IsEventLogin ? "Signed in to the event" : "Signed in";
            lbDataFolder.Text = ApplicationSettings.DataFolder;
            lbDataFolder.LinkClicked += (s, e) => System.Diagnostics.Process.Start(ApplicationSettings.DataFolder);
            nudCopies.ValueChanged += (s, e) => copies = (int)nudCopies.Value;
            btSignOut.Click += (s, e) =>
            {
                AuthHelper.SignOut();
                Close();
            };
            Controls.AddRange(new Control[] { lbUser, lbDataFolder, lbCopies, nudCopies, btSignOut });
        }
    }
}
