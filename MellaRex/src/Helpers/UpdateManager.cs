/*
 * Checks a remote update endpoint for a newer program version and, if the user agrees, downloads,
 * verifies and launches its installer. CheckNewVersion requests the version text asynchronously,
 * and its completion handler compares it with the entry assembly version before calling
 * DownloadLatestVersion, which shows a modal progress window during the download. The download
 * completion handler checks the file's MD5 against the hash sent with the version text. It then
 * waits on a process returned by UpdateStarted, writes the embedded updater, starts it and exits
 * the application. The alert flag, output path and hash travel in each WebClient's UserState.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using System.Reflection;
using System.IO;

namespace MellaRex.Helpers
{
	public class UpdateManager
	{
		#region Singleton

		/// <summary>
		/// Created on first access to Instance and reused afterwards.
		/// </summary>
		private static UpdateManager _instance = null;

		public static UpdateManager Instance
		{
			get
			{
				if (_instance == null)
					_instance = new UpdateManager();
				return _instance;
			}
		}
		#endregion

		#region Variables

		/// <summary>
		/// Path of an installer left from an earlier download; DownloadLatestVersion deletes it
		/// before starting a new one.
		/// </summary>
		private string _pendingInstallerFilename = "";
		/// <summary>
		/// Created by DownloadLatestVersion and updated by the download progress handler.
		/// </summary>
		private UI.UpdateForm _progressWindow;

		#endregion

		#region Events

		/// <summary>
		/// Raised before the updater starts, and its integer result is used as a process id to wait
		/// for. With several subscribers, only the last one's return value is used.
		/// </summary>
		public event UpdateStartedEventHandler UpdateStarted;

		#endregion

		#region Constructors

		private UpdateManager()
		{
		}

		#endregion

		#region Private Properties

		private string UpdateUrl
		{
			get
			{
				return ApplicationSettings.UpdateUrl;
			}
		}

		/// <summary>
		/// Returns LocalDataFolder\Temp and creates it when it is missing; if that fails for any
		/// reason, the system temp path is used instead.
		/// </summary>
		private string TempFolder
		{
			get
			{
				try
				{
					String tempFolder = Path.Combine(ApplicationSettings.LocalDataFolder, "Temp");
					if (!Directory.Exists(tempFolder))
					{
						Directory.CreateDirectory(tempFolder);
					}
					return tempFolder;
				}
				catch
				{
					return Path.GetTempPath();
				}
			}
		}

		#endregion

		#region Public Methods

		public void CheckNewVersion(bool alertUpdatedVersion)
		{
			try
			{
				WebClient webClientCheckVersion = new WebClient();
				webClientCheckVersion.DownloadProgressChanged += webClientCheckVersion_DownloadProgressChanged;
				webClientCheckVersion.DownloadStringCompleted += webClientCheckVersion_DownloadStringCompleted;
				string url = UpdateUrl + "?action=getversion";
				// The flag is passed as UserState so the completion handler knows whether to
				// report errors and the up-to-date result to the user.
				webClientCheckVersion.DownloadStringAsync(new Uri(url), alertUpdatedVersion);
			}
			catch (Exception ex)
			{
				// Only failures while starting the request end up here; network errors arrive
				// later in e.Error.
				var log = new LogAPI.Logger(ApplicationSettings.LogsFolder);
				log.WriteLog("CheckNewVersion", ex);
			}
		}

		void webClientCheckVersion_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var alertUpdatedVersion = (bool)e.UserState;
			if (e.Error != null)
			{
				// Background checks ignore network errors silently.
				if (alertUpdatedVersion)
				{
					MessageBox.Show(e.Error.Message, "Error getting latest version", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				try
				{
					Version appVersion = Assembly.GetEntryAssembly().GetName().Version;
					string currentVersion = appVersion.ToString();
					string newVersion = e.Result.Trim();

					// The first line must read major.minor.build.revision; fewer than four parts
					// or non-numeric parts throw and are logged by the catch below.
					var arr = newVersion.Split('\n')[0].Trim().Split('.');
					int newMajor = int.Parse(arr[0]);
					int newMinor = int.Parse(arr[1]);
					int newBuild = int.Parse(arr[2]);
					int newRevision = int.Parse(arr[3]);

					string hash = "";
					var lines = newVersion.Split('\n');
					// An optional second line holds the installer's hash. Without it, hash stays
					// empty and the download is later refused as corrupt.
					if (lines.Length > 1)
					{
						hash = lines[1].Trim();
					}

					bool isNew = false;
					if (newMajor > appVersion.Major)
					{
						isNew = true;
					}
					else if (newMajor == appVersion.Major)
					{
						if (newMinor > appVersion.Minor)
						{
							isNew = true;
						}
						else if (newMinor == appVersion.Minor)
						{
							if (newBuild > appVersion.Build)
							{
								isNew = true;
							}
							else if (newBuild == appVersion.Build)
							{
								if (newRevision > appVersion.Revision)
								{
									isNew = true;
								}
							}
						}
					}

					if (isNew)
					{
						//Ask user if he wants to download
						DialogResult questionResult = MessageBox.Show("Download and install new version?", "New version available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (questionResult == DialogResult.Yes)
						{
							// The installer is saved in TempFolder under a name built from the
							// four new version parts.
							string outputFile = Path.Combine(TempFolder, String.Format("Setup {0} v{1}.{2}.{3}.{4}.exe", "", newMajor, newMinor, newBuild, newRevision));
							DownloadLatestVersion(outputFile, hash);
						}
					}
					else if (alertUpdatedVersion)
					{
						//Just say that the user has the latest version
						MessageBox.Show("You have the latest version", "The program is up to date", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				catch (Exception ex)
				{
					var log = new LogAPI.Logger(ApplicationSettings.LogsFolder);
					log.WriteLog("Update", ex);
				}
			}
		}

		void webClientCheckVersion_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
		}

		public void DownloadLatestVersion(string outputFile, string installerHash)
		{
			try
			{
				// Deletion failures are ignored so a leftover file that cannot be removed does not
				// block the new download.
				if (File.Exists(this._pendingInstallerFilename))
				{
					File.Delete(this._pendingInstallerFilename);
				}
			}
			catch
			{
			}

			this._pendingInstallerFilename = "";

			try
			{
				if (File.Exists(outputFile))
				{
					File.Delete(outputFile);
				}

				WebClient webClientDownloadLatestVersion = new WebClient();
				webClientDownloadLatestVersion.DownloadProgressChanged += webClientDownloadLatestVersion_DownloadProgressChanged;
				webClientDownloadLatestVersion.DownloadFileCompleted += webClientDownloadLatestVersion_DownloadFileCompleted;

				_progressWindow = new UI.UpdateForm();
				_progressWindow.SetProgress(0);

				string url = UpdateUrl + "?action=download";

				// The output path and hash go in UserState so the completion handler verifies and,
				// when needed, deletes this same file.
				webClientDownloadLatestVersion.DownloadFileAsync(new Uri(url), outputFile,
					new string[] { outputFile, installerHash });

				// ShowDialog blocks until the window closes. A Cancel result aborts the download,
				// and the completion handler then sees Cancelled and deletes the partial file.
				if (_progressWindow.ShowDialog() == DialogResult.Cancel)
				{
					webClientDownloadLatestVersion.CancelAsync();
				}
			}
			catch (Exception ex)
			{
				var log = new LogAPI.Logger(ApplicationSettings.LogsFolder);
				log.WriteLog("Update", ex);
			}
		}

		void webClientDownloadLatestVersion_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			var data = e.UserState as string[];
			string outputFile = data[0];
			string installerHash = data[1];
			// On an error or a cancellation, the partial file is deleted and any delete failure is
			// ignored.
			if (e.Error != null)
			{
				var log = new LogAPI.Logger(ApplicationSettings.LogsFolder);
				log.WriteLog("Update", e.Error);

				MessageBox.Show(e.Error.Message, "Error downloading latest version", MessageBoxButtons.OK, MessageBoxIcon.Error);
				try
				{
					File.Delete(outputFile);
				}
				catch
				{
				}
			}
			else if (e.Cancelled)
			{
				try
				{
					File.Delete(outputFile);
				}
				catch
				{
				}
			}
			else
			{
				// The comparison is exact and case-sensitive against GetFileHash's lowercase hex,
				// so the server must send the hash in lowercase. A rejected file is left on disk.
				try
				{
					// An installer that no hash vouches for is not run.
					if (String.IsNullOrEmpty(installerHash) || GetFileHash(outputFile) != installerHash)
					{
						MessageBox.Show("Downloaded installer is corrupt.\r\nPlease try again or contact support.", "Corrupt installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					DialogResult askInstallResult = DialogResult.Yes;

					if (askInstallResult == DialogResult.Yes)
					{
						if (UpdateStarted != null)
						{
							int processId = UpdateStarted();
							try
							{
								// Polls up to 100 times at 100 ms, about 10 seconds in all.
								// GetProcessById throws once that process is gone, and the catch
								// then ends the wait early.
								for (int i = 0; i < 100; i++)
								{
									Process.GetProcessById(processId);
									System.Threading.Thread.Sleep(100);
								}
							}
							catch (Exception)
							{
							}
						}

						// The updater is written from the embedded resource on each install,
						// replacing any copy left from an earlier run.
						string updaterFilename = Path.Combine(TempFolder, "PpuUpdater.exe");
						if (File.Exists(updaterFilename))
						{
							File.Delete(updaterFilename);
						}
						File.WriteAllBytes(updaterFilename, Properties.Resources.Updater);

						// The arguments are the quoted installer path, this process's id and the
						// quoted startup folder.
						string arguments = String.Format("\"{0}\" {1} \"{2}\"", outputFile, Process.GetCurrentProcess().Id, Application.StartupPath);
						Process.Start(updaterFilename, arguments);
						if (ServiceHelper.ServiceRunned) ServiceHelper.StopHost();
						Application.Exit();
					}
					else
					{
						//Pending installer
						this._pendingInstallerFilename = outputFile;
					}
				}
				catch (Exception ex)
				{
					// A failure while writing or launching the updater is logged and shown to the
					// user, and the downloaded installer stays on disk.
					var log = new LogAPI.Logger(ApplicationSettings.LogsFolder);
					log.WriteLog("Update", ex);

					MessageBox.Show(ex.Message, "Error installing update", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void webClientDownloadLatestVersion_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// Any error from updating the window is ignored so the download keeps running.
			try
			{
				_progressWindow.SetProgress(e.ProgressPercentage);
			}
			catch { }
		}

		private string GetFileHash(string filename)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
			{
				using (var stream = File.OpenRead(filename))
				{
					// MD5 of the file as lowercase hex with no separators; for example, bytes AB
					// 0C become "ab0c".
					return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
				}
			}
		}

		#endregion



    }
}
