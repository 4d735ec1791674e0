using System;
using System.Drawing;
using System.Windows.Forms;
using MellaRex.Helpers;

namespace MellaRex.UI
{
    /// <summary>
    /// The program's window after sign-in: who is signed in, the data folder, the number of copies
    /// that auto-print makes, sign-out, and the check for a new version.
    /// </summary>
    public class ServiceInfoForm : Form
    {
        public static ServiceInfoForm InfoForm { get; set; }

        public int copies = 1;

        private readonly Label lbUser = new Label { Location = new Point(12, 12), AutoSize = true };
        private readonly LinkLabel lbDataFolder = new LinkLabel { Location = new Point(12, 40), AutoSize = true };
        private readonly Label lbCopies = new Label { Text = "Copies:", Location = new Point(12, 72), AutoSize = true };
        private readonly NumericUpDown nudCopies = new NumericUpDown { Location = new Point(80, 70), Minimum = 1, Maximum = 99, Value = 1, Width = 50 };
        private readonly Button btSignOut = new Button { Text = "Sign out", Location = new Point(12, 125), Width = 90 };
        private readonly Button btCheckUpdates = new Button { Text = "Check for updates", Location = new Point(110, 125), Width = 130 };
        private readonly Button btInstagramLogin = new Button { Text = "Instagram login", Location = new Point(250, 125), Width = 120 };
        private readonly CheckBox cbxAutoPrint = new CheckBox { Text = "Auto print", Location = new Point(12, 95), AutoSize = true };
        private readonly CheckBox cbxCheckAtStartup = new CheckBox { Text = "Check for updates at startup", Location = new Point(160, 70), AutoSize = true };

        private static void ExitLoop(object sender, EventArgs e)
        {
            Application.Idle -= ExitLoop;
            Application.ExitThread();
        }

        public ServiceInfoForm()
        {
            Text = "Photo Party Upload Helper";
            ClientSize = new Size(420, 165);
            StartPosition = FormStartPosition.CenterScreen;
            lbUser.Text = Program.IsEventLogin ? "Signed in to the event" : "Signed in";
            lbDataFolder.Text = ApplicationSettings.DataFolder;
            lbDataFolder.LinkClicked += (s, e) => System.Diagnostics.Process.Start(ApplicationSettings.DataFolder);
            nudCopies.ValueChanged += (s, e) => copies = (int)nudCopies.Value;
            cbxAutoPrint.Checked = EventHelper.EnableAutoPrint;
            cbxAutoPrint.CheckedChanged += (s, e) =>
            {
                // The watchers stop themselves at their first file once auto-print is off; they are
                // started anew (not twice) when it is on.
                EventHelper.EnableAutoPrint = cbxAutoPrint.Checked;
                if (cbxAutoPrint.Checked)
                {
                    WatchFolderHelper.StopWatchingFolder();
                    WatchFolderHelper.StartWatchingFolder();
                }
            };
            btSignOut.Click += (s, e) =>
            {
                AuthHelper.SignOut();
                Close();
            };
            btCheckUpdates.Click += (s, e) => UpdateManager.Instance.CheckNewVersion(true);
            // The current event's Instagram login (for its hashtag printing), kept with the event.
            btInstagramLogin.Click += (s, e) =>
            {
                var current = EventHelper.CurrentEvent;
                if (current == null) return;
                using (var login = new InstagramLoginForm())
                {
                    if (login.ShowDialog(this) != DialogResult.OK) return;
                    current.InstagramHashtagLoginUsername = login.Username;
                    current.InstagramHashtagLoginData = login.LoginData;
                    using (var db = new DataAccess.EntitiesContext())
                    {
                        var kept = db.Events.Find(current.EventId);
                        kept.InstagramHashtagLoginUsername = login.Username;
                        kept.InstagramHashtagLoginData = login.LoginData;
                        db.SaveChanges();
                    }
                }
            };
            cbxCheckAtStartup.Checked = ApplicationSettings.CheckForUpdatesAtStartup;
            cbxCheckAtStartup.CheckedChanged += (s, e) => ApplicationSettings.CheckForUpdatesAtStartup = cbxCheckAtStartup.Checked;
            Controls.AddRange(new Control[] { lbUser, lbDataFolder, lbCopies, nudCopies, cbxAutoPrint, btSignOut, btCheckUpdates, btInstagramLogin, cbxCheckAtStartup });
            // Ends the program's loop once this window is gone and any dialog over it is over: Mono
            // leaves a loop waiting when Application.Exit closes its form from a nested dialog, as
            // an update does.
            Disposed += (s, e) => Application.Idle += ExitLoop;
        }
    }
}
