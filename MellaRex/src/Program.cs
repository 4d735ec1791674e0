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

        /// <summary>The keep-login choice, kept with the signed-in tokens (and the event login's mode and event) when it is set.</summary>
        public static void SetKeepLogin(bool keepLogin)
        {
            RegistryHelper.SetUseKeepLogin(keepLogin);
            RegistryHelper.KeptAuthToken = keepLogin ? AuthToken : null;
            RegistryHelper.KeptLandmarkAuthToken = keepLogin ? LandmarkAuthToken : null;
            RegistryHelper.KeptEventId = keepLogin ? EventId : null;
            RegistryHelper.KeptEventLogin = keepLogin && IsEventLogin;
        }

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
            while (SignInKept() || AuthHelper.SignIn(SyncEvents) == AuthHelper.SignInResult.Successed)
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
            BlinkyTapeHelper.Instance.Stop();
        }

        private static void WithoutSynchronizationContext()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>
        /// With "Keep me signed in": signs in with the kept tokens, the events taken from the remote
        /// service in the progress window; false when none are kept or the service refuses them.
        /// </summary>
        private static bool SignInKept()
        {
            if (!RegistryHelper.UseKeppLogin() || !RegistryHelper.KeptAuthToken.HasValue)
                return false;
            AuthToken = RegistryHelper.KeptAuthToken;
            LandmarkAuthToken = RegistryHelper.KeptLandmarkAuthToken;
            EventId = RegistryHelper.KeptEventId;
            IsEventLogin = RegistryHelper.KeptEventLogin;
            var connector = new BLL.EventConnector();
            var progress = new UI.ProgressForm();
            // The service calls run on the progress window's worker: the window may have its context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            progress.ShowForm(() => connector.GetEventList(), connector);
            WithoutSynchronizationContext();
            if (progress.Error != null)
            {
                new Logger(ApplicationSettings.LogsFolder).WriteLog(progress.Error, Logger.ErrorType.Auth);
                SignOutCurrentUser();
                return false;
            }
            if (EventId.HasValue)
                EventHelper.SetCurrentEvent(connector.GetEvent(EventId.Value));
            return true;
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
