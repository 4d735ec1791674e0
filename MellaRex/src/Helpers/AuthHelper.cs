/*
 * Logs users into two remote authentication services and keeps the results on Program.
 * Authenticate either logs in by event, turning an event id into one token used for both services,
 * or sends the same credentials to each service, and succeeds only when both tokens are set.
 * SignIn shows the login form behind a named mutex and then checks Program's token. SignOut clears
 * the tokens and current events and stops the hosted service and the folder watcher.
 */
namespace MellaRex.Helpers
{
    using Newtonsoft.Json;
    using MellaRex.ServicePrep;
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using System.Net.Http;

    public class AuthHelper
    {
        /// <summary>
        /// Any exception from the service is logged under Auth and turned into false, so a network
        /// failure and a rejected login look the same to the caller.
        /// </summary>
        public static bool Validate(string login, string password)
        {
            using (var client = new AuthenticateServicePackClientPrep())
            {
                try
                {
                    return client.Validate(login, password);
                }
                catch (Exception ex)
                {
                    new LogAPI.Logger(ApplicationSettings.LogsFolder).WriteLog(ex, LogAPI.Logger.ErrorType.Auth);
                    return false;
                }
            }
        }

        /// <summary>
        /// Only the service's not-authenticated fault is caught and logged; other exceptions from
        /// either client reach the caller. Both clients are disposed on every path.
        /// </summary>
        public static bool Authenticate(string login, string password, bool keepLogin, bool isEventLogin = false)
        {
            using (var client = new AuthenticateServicePackClientPrep())
            using (var landmark_client = new LandmarkAuthenticateServicePackClientPrep())
            {
                try
                {
                    // The login mode is recorded before any call, so it stays changed even when
                    // the attempt then fails.
                    Program.SetEventLoginMode(isEventLogin);
                    if (isEventLogin)
                    {
                        Program.SetEventId(client.AuthenticateWithEvent(login, password));
                        // No event id means the event login failed; it returns before any token is
                        // requested.
                        if (!Program.EventId.HasValue)
                            return false;
                        Program.SetAuthToken(client.GetAuthTokenByEventId(Program.EventId.Value));
                        // The Landmark service has no event login: the event's token stands for both.
                        Program.SetLandMarkAuthToken(Program.AuthToken);
                    }
                    else
                    {
                        Program.SetAuthToken(client.Authenticate(login, password));
                        Program.SetLandMarkAuthToken(landmark_client.Authenticate(login, password));
                    }
                    // The keep-login choice is stored only when both tokens exist.
                    if (Program.AuthToken.HasValue && Program.LandmarkAuthToken.HasValue)
                        Program.SetKeepLogin(keepLogin);

                    return Program.AuthToken.HasValue && Program.LandmarkAuthToken.HasValue;
                }
                catch (System.ServiceModel.FaultException<AuthenticateService.NotAutenticatedException> ex)
                {
                    new LogAPI.Logger(ApplicationSettings.LogsFolder).WriteLog(ex,
                       LogAPI.Logger.ErrorType.Auth);
                    return false;
                }
            }
        }

        public static SignInResult SignIn(EventHandler handler)
        {
            bool isFirstInstance;
            // The mutex is named after the form type, so a second SignIn while that name is
            // already held, in this or another process, returns None without showing a form.
            using (new Mutex(false, typeof(UI.LoginForm).ToString(), out isFirstInstance))
            {
                if (!isFirstInstance) return SignInResult.None;
                using (MellaRex.UI.LoginForm form = new UI.LoginForm())
                {
                    form.SuccessLogin += handler;
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Closing with OK counts only if Program holds an auth token by then.
                        if (Program.AuthToken.HasValue)
                            return SignInResult.Successed;
                    }
                }

                return SignInResult.None;
            }
        }

        public static void SignOut()
        {
            Program.SignOutCurrentUser();
            EventHelper.SetCurrentEvent(null);
            EventHelper.SetCurrentLandmarkEvent(null);
            Program.SetKeepLogin(false);
            ServiceHelper.StopHost();
            WatchFolderHelper.StopWatchingFolder();
        }

        public enum SignInResult
        {
            None,
            Successed,
            Failed,
        }
    }
}
