/*
 * Holds application-wide constants and the local database creation and upgrade logic.
 * DatabaseUpdater.DoUpdates reads the stored schema version when a database file exists. It asks
 * DatabaseScriptManager for the scripts newer than that version but not newer than the running
 * assembly's version, and runs them oldest first through RunScript. For each version, RunScript
 * applies a structure script, then a data script, and then records the version in the database.
 * The first failure stops the loop, warns the user and asks the application to exit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Alvilix.Controls;
using Alvilix.Common;
using Alvilix.ECDatabase;

  using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
	public class Const
	{
		public const String XmlVersion = "1.1";
		
		/// <summary>
		/// The date format is day, month and four-digit year separated by dots; the time format
		/// uses the 24-hour clock.
		/// </summary>
		public const String XmlDateFormat = "dd.MM.yyyy";
		public const String XmlTimeFormat = "HH:mm:ss";
		
		public const String ApplicationName = "MivaLia";
		public const String ApplicationNamePersonalPostfix = "Personal";
		public const String DatabaseAdminPassword = "masterkey";
		public const String DatabaseAdminUsername = "SYSDBA";
		public const String GbakFileName = "gbak.exe";
		
		// pro user definovane hodnoty.
		// pokud se pouzije v array cbo boxu, tak se v tomto pripade 
		// pouzije nastaveni fieldu Name a zobrazi se misto neho
		public const Int32 UserDefinedID = 0;
		
		// pro nezavedeny udaj.
		// pokud je hodnota IDCulture v recordsetu rovna UndefinedID
		// pak se pouzije Name
		public const Int32 UndefinedID = -1;

		public const Int32 MaxPhotosOnVehicleCard = 150;
		public const String CompanyLogoFileName = "logo";
		public const String DatabaseFileName = "ECDatabase.fdb";
		public const String HelpCHMFileName = "UserManual.chm";
		public const String FlashPlayerTempName = "ECVideoPlayer.swf";
		public const String DatabaseFolderName = "Database";
		public const String DatabaseBackupFolderName = "Backup";
		public const String HelpFolderName = "Help";
		public const String DatabaseBackupFileNamePrefix = "ECBackup";
		public const String ZipTempFolderName = "Temp";
		public const String LogoFolderName = "Logo";
		public const String PhotogaleryFolderName = "Photogalery";
		public const String ExportPhotosFolderName = "ExportPhotos";
		public const String ExportVideosFolderName = "ExportVideos";
		
		public static String ServiceConditionsWebsite
		{
			// Returns host and path only, with no scheme prefix.
			get { return String.Format("{0}/mivalia/provozni-podminky.aspx", "www.alvilix.example"); }
		}
		
		public const String CompanyName = "Alvilix";
		
		/// <summary>
		/// Size is a struct and cannot be const, so these are mutable static fields shared by all
		/// callers.
		/// </summary>
		public static Size PhotogaleryImageSize = new Size(96, 72);
		public static Size PhotoImageSize = new Size(96, 72);
		public static Size CameraPhotoThumbnailImageSize = new Size(160, 120);
		
		public static String ApplicationWebsite
		{
			get
			{
				// Builds the host from characters 3 and 4 of the export country code, lowercased:
				// "cs-CZ" gives "cz" and "sk-SK" gives "sk". LoadConfiguration must have run and
				// the code must have at least five characters, or this throws.
				return String.Format("www.mivalia-{0}.example", 
				                     Config.SectionParameterSettings.Client.ExportCountry.Substring(3, 2).ToLower());
			}
		}
		
		public const String LicenseWebsite = "www.alvilix.example/pozadavek-o-licenci.aspx";
		public const String AuthorEmail = "author@alvilix.example";
		public const String ApplicationEmail = "application@alvilix.example";
		public const String ApplicationPhorumWebsite = "http://forum.alvilix.example/default.aspx?g=topics&f=7";

		public static String ApplicationEShopWebSite {
			get { return String.Format("{0}/objednavkovy-formular.aspx", Const.ApplicationWebsite); }
		}
		public const String SettingsFileExtension = ".settings";
		public const String SettingsOldFileName = "MivaLia" + SettingsFileExtension;
		public const String TempRegistrationFileName = "MivaLiaRegistrationInfo.temp";

		public const String LicenseEmail = "support@alvilix.example";
		public const String LicenseFileExtension = ".license";
		public const String LicenseOldFileName = "MivaLia" + LicenseFileExtension;
		
		public const Int32 CursorPhotoPadding = 10;
		public const Int32 CursorMaxPhoto = 4;
		public const String PrefixPhotogaleryFileName = "Photo_";
		public const Int32 ScrollSpeed = 30;
		/// <summary>
		/// This is the standard Windows wheel step: one notch reports a delta of 120.
		/// </summary>
		public const Int32 WHEEL_DELTA = 120;
		public const String CCM = "ccm";
		public const Int32 ToolTipBalloonDuration = 2000;
		
		public const Int32 ComboBodyNormalDropDownWidth = 160;
		public const Int32 ComboBodyMachineDropDownWidth = 220;

		public const String MailTo = "mailto:";
		public const String CultureStringCZ = "cs-CZ";
		public const String CultureStringSK = "sk-SK";
	}
	
	/// <summary>
	/// Holds database version and scripts for updating from the previous one.
	/// </summary>
	public class DatabaseScriptInfo
	{
		private String mApplicationVersion = String.Empty;
		private String mUpdateDBStructureScript = String.Empty;
		private String mUpdateDBDataScript = String.Empty;

		/// <summary>
		/// The version text must parse with System.Version, as "1.1" does, because the manager
		/// compares it numerically. RunScript runs the structure script before the data script.
		/// </summary>
		public DatabaseScriptInfo(String aApplicationVersion, String aUpdateDBStructureScript, String aUpdateDBDataScript)
		{
			mApplicationVersion = aApplicationVersion;
			mUpdateDBStructureScript = aUpdateDBStructureScript;
			mUpdateDBDataScript = aUpdateDBDataScript;
		}

		public string ApplicationVersion
		{
			get { return mApplicationVersion; }
		}

		public string UpdateDBStructureScript
		{
			get { return mUpdateDBStructureScript; }
		}

		public string UpdateDBDataScript
		{
			get { return mUpdateDBDataScript; }
		}
	}

	public class DatabaseScriptManager
	{
		/// <summary>
		/// Kept in ascending version order. The filtered result preserves this order, which decides
		/// the order updates are applied in, so new versions must be appended last.
		/// </summary>
		private System.Collections.Generic.List<Alvilix.MivaLiaClient.DatabaseScriptInfo> 
												mScripts = new System.Collections.Generic.List<Alvilix.MivaLiaClient.DatabaseScriptInfo>();

		/// <summary>
		/// Holds the version text read from the database, or "0.0" when no database file exists
		/// yet.
		/// </summary>
		private String mCurrentDBVersion = String.Empty;

		public DatabaseScriptManager(String aCurrentDBVersion)
		{
			mCurrentDBVersion = aCurrentDBVersion;
			InitializeScripts();
		}
		
		private void InitializeScripts()
		{
			// Version 1.0 builds the schema and default data from scratch; RunScript also creates
			// the database file for it when the file is missing.
			mScripts.Add(new DatabaseScriptInfo("1.0",
			                                    Resource.DBScript_CreateDatabase_1_0,
			                                    Resource.DBScript_InsertDefaultData_1_0));
			mScripts.Add(new DatabaseScriptInfo("1.1",
			                                    Resource.DBScript_UpdateDatabase_1_1,
			                                    Resource.DBScript_UpdateDefaultData_1_1));
		}
		
		public System.Collections.Generic.List<Alvilix.MivaLiaClient.DatabaseScriptInfo> GetUpdateScriptsForCurrentAppVersion()
		{
			System.Collections.Generic.List<Alvilix.MivaLiaClient.DatabaseScriptInfo>
				upScripts = new System.Collections.Generic.List<Alvilix.MivaLiaClient.DatabaseScriptInfo>();

			Version currentAppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			// Throws if the stored version text is empty or malformed; neither this method nor
			// DoUpdates catches that.
			Version currentDBVersion = new Version(mCurrentDBVersion);
			
			foreach (Alvilix.MivaLiaClient.DatabaseScriptInfo scr in mScripts)
			{
				Version scrAppVersion = new Version(scr.ApplicationVersion);

				if (scrAppVersion <= currentAppVersion &&
					scrAppVersion > currentDBVersion)
				{
					upScripts.Add(scr);
				}
			}

			return upScripts;
		}
	}

	/// <summary>
	/// Provides update of database
	/// </summary>
	public static class DatabaseUpdater
	{
		/// <summary>
		/// Do updates
		/// </summary>
		/// <returns>true when database was updated successful else return false</returns>
		public static Boolean DoUpdates()
		{
			Boolean result = true;
			// Stays "0.0" when no database file exists, because the && short-circuit skips
			// GetDBVersion. Every script up to the assembly version is then selected.
			String DBCurrentVersion = "0.0";

			// A failed version read on an existing database is reported to the user as the
			// database being used by another application.
			if (CommonMethods.ExistsDatabase() &&
				!DatabaseUpdater.GetDBVersion(out DBCurrentVersion))
			{
				Program.LogMessage("Database is used by another application!", 
				                   LogTraceListener.DetailLevels.Base);

				MessageBox.Show(
					String.Format(ASUtils.GetResourceStringWithCR(Resource.MessageBox_DatabaseIsUsedByAnotherAppliacation),
				              Program.ApplicationCaptionName),
					Resource.WindowCaption_Warning,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				return false;
			}

			DatabaseScriptManager ScriptManager = new DatabaseScriptManager(DBCurrentVersion);
			
			foreach(DatabaseScriptInfo script in ScriptManager.GetUpdateScriptsForCurrentAppVersion())
			{
				result = RunScript(script);

				// A failed script aborts the remaining ones. Its version is not recorded, because
				// writing the version is RunScript's last step.
				if (!result) 
					return false;
			}
			
			return true;
		}

		public static Boolean GetDBVersion(out String aVersion)
		{
			// The out parameter must be assigned before the try, so a failure returns an empty
			// version together with false.
			aVersion = String.Empty;

			try
			{
				using (DbGETDBVERSION DbQuery = new DbGETDBVERSION(Program.DBConnectionParameters))
				{
					DbQuery.ExecuteNonQuery();
					aVersion = DbQuery.VERSION;
					return true;
				}
			}
			catch (Exception ex)
			{
				// Logs the exception and returns false without showing a message; DoUpdates shows
				// the warning.
				SplashScreen.CloseForm();
				Program.LogException(ex);

				return false;
			}
		}

		private static Boolean RunScript(DatabaseScriptInfo aScript)
		{
			if (!System.IO.Directory.Exists(Program.DatabasePath))
			{
				System.IO.Directory.CreateDirectory(Program.DatabasePath);
			}

			try
			{
				// Only the 1.0 script creates the database file, and only when the file does not
				// exist yet. An existing file still receives its structure and data scripts.
				if (aScript.ApplicationVersion == "1.0")
				{
					if (!CommonMethods.ExistsDatabase())
					{
						SplashScreen.SetOperation(String.Format("{0} {1} ...",
						                                        Resource.SplashMessage_CreatingDatabase,
						                                        aScript.ApplicationVersion));

						FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase(Config.ECDBConnectionString);
					}
				}
				else
				{
					SplashScreen.SetOperation(String.Format("{0} {1} ...",
					                                        Resource.SplashMessage_UpdatingDatabase,
					                                        aScript.ApplicationVersion));
				}

				// Parse splits the script text into separate statements, which FbBatchExecution
				// then runs in order over its own connection.
				FirebirdSql.Data.Isql.FbScript script = new FirebirdSql.Data.Isql.FbScript(aScript.UpdateDBStructureScript);

				script.Parse();

				using (FirebirdSql.Data.FirebirdClient.FbConnection connection =
					new FirebirdSql.Data.FirebirdClient.FbConnection(Config.ECDBConnectionString))
				{
					FirebirdSql.Data.Isql.FbBatchExecution fb =
							new FirebirdSql.Data.Isql.FbBatchExecution(connection);

					//add statements
					fb.AppendSqlStatements(script);

					fb.Execute();

					Program.LogMessage(String.Format("Database created/updated successful to version {0}", aScript.ApplicationVersion),
					                                  LogTraceListener.DetailLevels.Base);
				}

				// The data script runs on a fresh connection only after the structure script has
				// succeeded, so its statements can rely on the new schema.
				script = new FirebirdSql.Data.Isql.FbScript(aScript.UpdateDBDataScript);
				script.Parse();

				using (FirebirdSql.Data.FirebirdClient.FbConnection connection =
					new FirebirdSql.Data.FirebirdClient.FbConnection(Config.ECDBConnectionString))
				{
					FirebirdSql.Data.Isql.FbBatchExecution fb =
							new FirebirdSql.Data.Isql.FbBatchExecution(connection);

					//add statements
					fb.AppendSqlStatements(script);

					fb.Execute();

					Program.LogMessage(String.Format("Default data for version {0} inserted into database successful", aScript.ApplicationVersion),
					                   LogTraceListener.DetailLevels.Base);
				}

				// Because the version is recorded last, a script whose structure or data step
				// failed is selected again on the next start.
				using (DbU_DBVERSION DbQuery = new DbU_DBVERSION(Program.DBConnectionParameters))
				{
					DbQuery.VERSION = aScript.ApplicationVersion;
					DbQuery.ExecuteNonQuery();
					
					Program.LogMessage(String.Format("Database updated to version {0}", aScript.ApplicationVersion),
					                   LogTraceListener.DetailLevels.Base);
				}
				
				return true;
			}
			catch (Exception ex)
			{
				// Application.Exit asks the message loops to close but does not end this method,
				// so false is still returned to DoUpdates.
				SplashScreen.CloseForm();
				Program.LogException(ex);

				MessageBox.Show(
					ASUtils.GetResourceStringWithCR(Resource.MessageBox_CreatingOrUpdatingDatabaseFailed),
					Resource.WindowCaption_Warning,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				
				Application.Exit();
				return false;
			}
		}
	}
}
