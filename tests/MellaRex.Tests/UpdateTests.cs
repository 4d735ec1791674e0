using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>Program updates from stubs/RemoteServices, the program's message boxes answered as a user would.</summary>
    public class UpdateTests : IClassFixture<RemoteServicesFixture>
    {
        private readonly RemoteServicesFixture services;
        private readonly string tempFolder = Path.Combine(ApplicationSettings.LocalDataFolder, "Temp");

        public UpdateTests(RemoteServicesFixture services)
        {
            this.services = services;
            // The tests' AppDomain has no entry assembly, whose version UpdateManager compares:
            // running the updater (which only prints its usage) makes it the entry, at 0.0.0.0 as the program.
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(WriteUpdater(Path.Combine(TestFiles.NewFolder(), "PpuUpdater.exe")));
            if (Directory.Exists(tempFolder))
                Directory.Delete(tempFolder, true);
        }

        private static string WriteUpdater(string path)
        {
            File.WriteAllBytes(path, (byte[])typeof(Program).Assembly.GetType("MellaRex.Properties.Resources")
                .GetProperty("Updater", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
            return path;
        }

        /// <summary>Runs the check, answering each message box with the answer; returns the boxes' captions.</summary>
        private static List<string> CheckNewVersion(bool alert, DialogResult answer, Func<bool> done, int seconds = 15)
        {
            var captions = new List<string>();
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    captions.Add(box.Text);
                    box.DialogResult = answer;
                }
                // After a refused download the user cancels the progress window.
                if (captions.Contains("Corrupt installer"))
                    foreach (var progress in Application.OpenForms.OfType<UI.UpdateForm>().ToList())
                        progress.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try
            {
                UpdateManager.Instance.CheckNewVersion(alert);
                var watch = Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(seconds))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                // Later tests on this thread must not post to a window loop that no longer runs.
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
            return captions;
        }

        /// <summary>Restarts the stand-in with its update changed.</summary>
        private void ServeUpdate(string update)
        {
            string json = File.ReadAllText(Path.Combine(RemoteServicesFixture.StubFolder, "RemoteServices.json"));
            string dataFile = Path.Combine(TestFiles.NewFolder(), "RemoteServices.json");
            File.WriteAllText(dataFile, System.Text.RegularExpressions.Regex.Replace(json, "\"Update\": \\{[^}]*\\}", "\"Update\": " + update));
            services.Stop();
            services.Start(dataFile);
        }

        private static int[] UpdaterProcesses()
        {
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit))
                .Where(pid => { try { return File.ReadAllText("/proc/" + pid + "/cmdline").Contains("PpuUpdater.exe"); } catch (IOException) { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Fact]
        public void NewVersion_IsDownloadedCheckedAndHandedToTheUpdater()
        {
            string updater = Path.Combine(tempFolder, "PpuUpdater.exe");
            var captions = CheckNewVersion(false, DialogResult.Yes, () => UpdaterProcesses().Any());
            var started = UpdaterProcesses();
            foreach (int pid in started)
                Process.GetProcessById(pid).Kill();

            Assert.Equal(new[] { "New version available" }, captions);
            Assert.True(File.Exists(Path.Combine(tempFolder, "Setup  v1.0.0.1.exe")));
            Assert.True(File.Exists(updater));
            Assert.NotEmpty(started);
        }

        [Fact]
        public void Updater_StartsTheInstallerOnceTheProgramHasEnded()
        {
            string folder = TestFiles.NewFolder();
            string updater = WriteUpdater(Path.Combine(folder, "PpuUpdater.exe"));
            string installer = Path.Combine(folder, "Setup v9.exe");
            File.Copy(Path.Combine(RemoteServicesFixture.StubFolder, "SetupStandIn.exe"), installer);
            var program = Process.Start(new ProcessStartInfo("sleep", "2") { UseShellExecute = false });

            var run = Process.Start(new ProcessStartInfo("mono", $"\"{updater}\" \"{installer}\" {program.Id} \"{folder}\"") { UseShellExecute = false });
            run.WaitForExit(20000);
            DateTime programEnded = DateTime.Now;
            for (int i = 0; i < 100 && !File.Exists(installer + ".installed"); i++)
                Thread.Sleep(100);

            Assert.True(program.HasExited);
            Assert.True(File.Exists(installer + ".installed"));
            Assert.True(DateTime.Parse(File.ReadAllText(installer + ".installed")) >= program.ExitTime.AddMilliseconds(-500));
        }

        [Fact]
        public void WrongOrMissingMd5_IsRefusedAndNoNewerVersion_IsNotOffered()
        {
            try
            {
                foreach (string md5 in new[] { "00000000000000000000000000000000", "" })
                {
                    ServeUpdate("{ \"Version\": \"1.0.0.1\", \"Installer\": \"SetupStandIn.exe\", \"Md5\": \"" + md5 + "\" }");
                    if (Directory.Exists(tempFolder))
                        Directory.Delete(tempFolder, true);
                    var corrupt = CheckNewVersion(false, DialogResult.Yes, () => File.Exists(Path.Combine(tempFolder, "Setup  v1.0.0.1.exe")));
                    Assert.Equal(new[] { "New version available", "Corrupt installer" }, corrupt);
                    Assert.False(File.Exists(Path.Combine(tempFolder, "PpuUpdater.exe")));
                }

                ServeUpdate("{ \"Version\": \"0.0.0.0\", \"Installer\": \"SetupStandIn.exe\" }");
                Assert.Empty(CheckNewVersion(false, DialogResult.Yes, () => false, 3));
                Assert.Equal(new[] { "The program is up to date" }, CheckNewVersion(true, DialogResult.OK, () => false, 3));
            }
            finally
            {
                services.Stop();
                services.Start();
            }
        }
    }
}
