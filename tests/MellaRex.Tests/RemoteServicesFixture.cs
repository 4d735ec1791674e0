using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using MellaRex.Helpers;

namespace MellaRex.Tests
{
    /// <summary>
    /// Runs stubs/RemoteServices on the port that App.config names, and gives the program its own
    /// data and log folders for the tests.
    /// </summary>
    public sealed class RemoteServicesFixture : IDisposable
    {
        public const int Port = 5080;
        private Process process;

        public RemoteServicesFixture()
        {
            ApplicationSettings.SetDataFolder(TestFiles.NewFolder());
            ApplicationSettings.SetLogsFolder(TestFiles.NewFolder());
            Start();
        }

        public static string RepositoryFolder
        {
            get
            {
                string folder = Path.GetDirectoryName(typeof(RemoteServicesFixture).Assembly.Location);
                while (!File.Exists(Path.Combine(folder, "MellaRex.slnx")))
                    folder = Path.GetDirectoryName(folder);
                return folder;
            }
        }

        public static string StubFolder => Path.Combine(RepositoryFolder, "stubs", "RemoteServices", "bin", "Debug", "net48");

        /// <summary>Starts the stand-in, on its own data file or the one given.</summary>
        public void Start(string dataFile = null)
        {
            string exe = Path.Combine(StubFolder, "RemoteServices.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port} \"{dataFile ?? Path.Combine(StubFolder, "RemoteServices.json")}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
            for (int i = 0; i < 50 && !Listening(); i++)
                Thread.Sleep(100);
        }

        public void Stop()
        {
            if (process == null) return;
            process.Kill();
            process.WaitForExit();
            process = null;
        }

        private static bool Listening()
        {
            try
            {
                using (new TcpClient("localhost", Port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
