using System;
using System.IO;
using System.Windows.Forms;
using MellaRex.Helpers;
using MellaRex.UI;
using Xunit;

namespace MellaRex.Tests
{
    public class SignInTests : IClassFixture<RemoteServicesFixture>
    {
        private static readonly Guid SummerPartyId = new Guid("6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01");
        private readonly RemoteServicesFixture services;

        public SignInTests(RemoteServicesFixture services)
        {
            this.services = services;
            // The dialog's calls block this thread, which runs no window loop: Mono's client must not
            // post its work to one.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>Types into the sign-in dialog and clicks Sign In; returns the message it shows, or null.</summary>
        private static string SignIn(LoginForm form, string login, string password, bool keep = false)
        {
            form.Show();
            RemoteServicesFixture.Field<TextBox>(form, "txtEmail").Text = login;
            RemoteServicesFixture.Field<TextBox>(form, "txtPassword").Text = password;
            RemoteServicesFixture.Field<CheckBox>(form, "cbxKeepMe").Checked = keep;
            RemoteServicesFixture.Invoke(form, "btSignIn_Click", form, EventArgs.Empty);
            var message = RemoteServicesFixture.Field<Label>(form, "lbMessage");
            return message.Visible ? message.Text : null;
        }

        [Fact]
        public void AccountSignIn_RefusesAWrongPasswordAndTakesTheRightOne()
        {
            using (var form = new LoginForm())
            {
                Assert.Equal("Invalid email or password", SignIn(form, "booth@example.com", "wrong"));
                Assert.Equal(DialogResult.None, form.DialogResult);

                Assert.Null(SignIn(form, "booth@example.com", "booth-pass"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(Program.AuthToken.HasValue && Program.LandmarkAuthToken.HasValue);
                Assert.False(Program.IsEventLogin);
            }
        }

        [Fact]
        public void EventSignIn_RefusesAWrongPasswordAndSetsBothTokensForTheEvent()
        {
            using (var form = new LoginForm())
            {
                Assert.Equal("Invalid event name or password", SignIn(form, "Summer Party", "wrong"));

                Assert.Null(SignIn(form, "Summer Party", "party-pass"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(SummerPartyId, Program.EventId);
                Assert.True(Program.AuthToken.HasValue);
                Assert.Equal(Program.AuthToken, Program.LandmarkAuthToken);
            }
        }

        [Fact]
        public void SignIn_ReportsAnEmptyFieldAndAServerThatCannotBeReached()
        {
            using (var form = new LoginForm())
            {
                Assert.Equal("Invalid email or password", SignIn(form, "booth@example.com", ""));

                services.Stop();
                try
                {
                    Assert.Equal("Cannot connect to the server. Please check your internet connectivity.", SignIn(form, "booth@example.com", "booth-pass"));
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
                finally
                {
                    services.Start();
                }
            }
        }

        [Fact]
        public void KeepMeSignedIn_IsShownAtTheNextStartUntilSignOut()
        {
            using (var form = new LoginForm())
                SignIn(form, "booth@example.com", "booth-pass", keep: true);
            using (var next = new LoginForm())
            {
                RemoteServicesFixture.Invoke(next, "LoginForm_Load", next, EventArgs.Empty);
                Assert.True(RemoteServicesFixture.Field<CheckBox>(next, "cbxKeepMe").Checked);
            }
            // The next start signs in with the kept tokens, without the dialog.
            Guid? token = Program.AuthToken;
            Program.SignOutCurrentUser();
            Assert.True(SignInKept());
            Assert.Equal(token, Program.AuthToken);

            using (var window = new ServiceInfoForm())
            {
                window.Show();
                RemoteServicesFixture.Field<Button>(window, "btSignOut").PerformClick();
                Assert.True(window.IsDisposed);
            }

            Assert.Null(Program.AuthToken);
            using (var afterSignOut = new LoginForm())
            {
                RemoteServicesFixture.Invoke(afterSignOut, "LoginForm_Load", afterSignOut, EventArgs.Empty);
                Assert.False(RemoteServicesFixture.Field<CheckBox>(afterSignOut, "cbxKeepMe").Checked);
            }
            Assert.False(SignInKept());
        }

        private static bool SignInKept()
        {
            return (bool)typeof(Program).GetMethod("SignInKept", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
        }

        [Fact]
        public void DataFolderLink_CreatesTheDataFolder()
        {
            string testFolder = ApplicationSettings.DataFolder;
            using (var form = new LoginForm())
            {
                Directory.Delete(testFolder, true);
                // Mono's shell cannot open a folder, so opening it fails here once it is created.
                var opening = Record.Exception(() => RemoteServicesFixture.Invoke(form, "lbDataFolder_LinkClicked", form, null));
                Assert.True(opening == null || opening.InnerException is System.ComponentModel.Win32Exception);
            }
            Assert.True(Directory.Exists(ApplicationSettings.DataFolder));
            Directory.CreateDirectory(testFolder);
            ApplicationSettings.SetDataFolder(testFolder);
        }
    }
}
