using System;
using System.Windows.Forms;
using LogAPI;
using MellaRex.DataAccess;
using MellaRex.Helpers;

namespace MellaRex
{
    /// <summary>
    /// The start: signs the user in, then shows the program's window until the user signs out
    /// (back to the sign-in dialog) or closes it. Holds the signed-in user's tokens.
    /// </summary>
    public static class Program
    {
        public static Guid? AuthToken { get; private set; }
        public static Guid? LandmarkAuthToken { get; private set; }
        public static Guid? EventId { get; private set; }
        public static bool IsEventLogin { get; private set; }

        public static void SetAuthToken(Guid? token) { AuthToken = token; }
        public static void SetLandMarkAuthToken(Guid? token) { LandmarkAuthToken = token; }
        public static void SetEventId(Guid? eventId) { EventId = eventId; }
        public static void SetEventLoginMode(bool isEventLogin) { IsEventLogin = isEventLogin; }
        public static void SetKeepLogin(bool keepLogin) { RegistryHelper.SetUseKeepLogin(keepLogin); }

        public static void SignOutCurrentUser()
        {
            AuthToken = null;
            LandmarkAuthToken = null;
            EventId = null;
        }

        [STAThread]
        public static void Main()
        {
            DependencyUtils.SetAssemblyResolveHandler();
            Logger.Instance = new Logger(ApplicationSettings.LogsFolder);
            using (var db = new EntitiesContext())
                db.Database.Initialize(false);
            VideoHelper.Initialize();
            BLL.ConversionWorker.Start();
            new System.Threading.Thread(new Services.FileTransferServer().run) { IsBackground = true }.Start();

            Application.EnableVisualStyles();
            // The sign-in dialog's service calls wait on its thread, to which Mono's HTTP client now
            // and then posts the rest of the answer: the dialog runs without the window's
            // synchronization context, which the window (and its updates) then installs.
            WithoutSynchronizationContext();
            while (AuthHelper.SignIn(SyncEvents) == AuthHelper.SignInResult.Successed)
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                ServiceHelper.StartHost();
                BLL.QueueBO.Instance.StartUploaders();
                var window = UI.ServiceInfoForm.InfoForm = new UI.ServiceInfoForm();
                if (ApplicationSettings.CheckForUpdatesAtStartup)
                    window.Shown += (s, e) => UpdateManager.Instance.CheckNewVersion(false);
                // The loop has no main form: the window ends it when it is gone (ServiceInfoForm).
                window.Show();
                Application.Run();
                if (AuthToken.HasValue)
                    break;
                WithoutSynchronizationContext();
            }
            ServiceHelper.StopHost();
        }

        private static void WithoutSynchronizationContext()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>
        /// On sign-in: takes the user's events from the remote service, with progress in the
        /// sign-in dialog; an event login works on its event.
        /// </summary>
        private static void SyncEvents(object sender, EventArgs e)
        {
            var form = (BLL.IProgresserForm)sender;
            var connector = new BLL.EventConnector();
            connector.GetEvents += form.UpdateProgresser;
            form.InitProgresser(sender, e);
            connector.GetEventList();
            if (EventId.HasValue)
                EventHelper.SetCurrentEvent(connector.GetEvent(EventId.Value));
            form.CloseProgresser(sender, e);
        }
    }
}
