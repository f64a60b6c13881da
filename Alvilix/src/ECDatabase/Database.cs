using System;
using System.Diagnostics;
using System.Windows.Forms;

using Alvilix.Controls;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.ECDatabase {
	/// <summary>Obsluhuje funkce pro práci s databází.</summary>
	public static class Database {
		#region Interface

		/// <summary>Provede zálohu databáze do předem určené složky</summary>
		public static void Backup() {
			// The file name carries the local date as eight digits, for example ECBackup followed
			// by yyyyMMdd and ".fbk". Backups taken on the same day therefore share one name.
			String archiveName = String.Format("{0}{1}.fbk", "ECBackup", DateTime.Now.ToString("yyyyMMdd"));
			// The path goes to gbak, another program, so it is joined with this system's separator.
			String backupPath = System.IO.Path.Combine(Program.DatabaseBackupPath, archiveName);
			Database.BackupToFile(backupPath);
			}

		public static void BackupToFile(String aFileFullName) {
			using (new BusyBox(
				Program.FormMain,
				Resource.BusyBoxState_BackingUpDatabase,
				ColorTheme.Theme.BusyBoxColor
				)) {
				using (System.Diagnostics.Process process = new System.Diagnostics.Process()) {
					process.StartInfo.FileName = "gbak";
					// The -b switch runs gbak in backup mode, reading DatabaseFilePath through the
					// local server (forward slashes) and writing to the given file. Both paths are
					// quoted so that folders with spaces survive.
					process.StartInfo.Arguments = String.Format(
						"-b -user {0} -password {1} \"localhost:{2}\" \"{3}\"",
						"SYSDBA",
						"masterkey",
						Program.DatabaseFilePath.Replace('\\', '/'),
						aFileFullName);
					// UseShellExecute must be false for stream redirection. With it false,
					// gbak is found through the working directory and PATH.
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					process.ErrorDataReceived += Process_ErrorDataReceived;
					process.EnableRaisingEvents = true;
					sBackupErrors = String.Empty;
					process.Start();
					// Standard error is read asynchronously. Completion is reported from
					// Process_ErrorDataReceived; the process is kept until gbak and its error
					// stream have ended.
					process.BeginErrorReadLine();
					process.WaitForExit();
					}
				}
			}

		/// <summary>Lines gbak has written to standard error during the running backup.</summary>
		static String sBackupErrors;

		/// <summary>
		/// Runs on a thread-pool thread for each line gbak writes to standard error. Any nonempty
		/// line is traced as diagnostic output and kept for the closing message.
		/// </summary>
		static void Process_ErrorDataReceived(Object sender, DataReceivedEventArgs e) {
			if(!String.IsNullOrEmpty(e.Data)) {
				Trace.WriteLine(e.Data);
				sBackupErrors += e.Data + Environment.NewLine;
				return;
				}
			// e.Data is null once the error stream closes, so the result is shown when gbak
			// finishes writing errors: its errors if it wrote any, else the success message. An
			// empty line also reaches this point.
			if(sBackupErrors.Length > 0) {
				MessageBox.Show(sBackupErrors, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			MessageBox.Show(
				Resource.MessageBox_DatabaseBackupFinishedSuccessful,
				Resource.WindowCaption_Information,
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk
				);
			}
		#endregion
		}
	}
