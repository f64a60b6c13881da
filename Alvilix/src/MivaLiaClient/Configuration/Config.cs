/*
 * Holds the application's configuration. LoadConfiguration reads both custom sections and the
 * local database connection string, and it must run before the getters or SetActiveExportCountry
 * are used. SetActiveExportCountry sends the configured export country code to a stored procedure
 * and caches the returned culture ID for ExportCountryID. On any failure it closes the splash
 * screen, warns the user and returns false.
 */
using System.Configuration;
using System.Windows.Forms;
using System;
using System.IO;

using Alvilix.Common;
using Alvilix.ECDatabase;
using Alvilix.Controls;

using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient.Configuration
{
	internal static class Config
	{
		//connection string to local database
		private static String ecDBConnectionString = String.Empty;
		
		private static DatabaseSettings
							sectionDatabaseSettings = null;
		
		private static ParameterSettings
							sectionParameterSettings = null;
		
		public static void LoadConfiguration()
		{
			// GetSection returns null when the section is missing from the config file, so the
			// cast leaves the field null here instead of failing.
			sectionDatabaseSettings = (DatabaseSettings)System.Configuration.ConfigurationManager.
									GetSection("DatabaseSettings");
			
			sectionParameterSettings = (ParameterSettings)System.Configuration.ConfigurationManager.
									GetSection("ParameterSettings");
			
			// The indexer yields null for an unknown name, which makes this throw
			// NullReferenceException. Every case-sensitive "Database=" then gets the executable's
			// folder inserted: "Database=ECDatabase.fdb" with the program in C:\App becomes
			// "Database=C:\App\ECDatabase.fdb".
			ecDBConnectionString = System.Configuration.ConfigurationManager.
									ConnectionStrings["ECDBConnectionString"].
									ConnectionString;
			
			//configure ConnectionString with application enviroment
			ecDBConnectionString = ecDBConnectionString.Replace("Database=",
								"Database=" + 
								new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName + System.IO.Path.DirectorySeparatorChar);
		}
		
		/// <summary>
		/// Starts at 1 and keeps that value when the procedure reports an unknown culture or the
		/// call fails.
		/// </summary>
		private static Int32 mExportCountryID = 1;
		
		public static Boolean SetActiveExportCountry()
		{
			try
			{
				using (DbSP_U_SETACTIVECULTURE DbSP = new DbSP_U_SETACTIVECULTURE(Program.DBConnectionParameters))
				{
					DbSP.P_LANGUAGECODE = Config.SectionParameterSettings.Client.ExportCountry;
					DbSP.ExecuteNonQuery();

					// An unknown code is flagged through this output rather than by an exception.
					// The cached ID is then left unchanged.
					if (DbSP.P_CULTURENOTEXISTS)
					{
						SplashScreen.CloseForm();
						MessageBox.Show(
							ASUtils.GetResourceStringWithCR(Resource.MessageBox_SettingActiveExportCountryFailed),
							Resource.WindowCaption_Warning,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						
						return false;
					}
					else
						mExportCountryID = DbSP.P_IDCULTURE;
				}
				
				Program.LogMessage("Activating current export country successful", LogTraceListener.DetailLevels.Base);
				return true;
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm();
				MessageBox.Show(
							ASUtils.GetResourceStringWithCR(Resource.MessageBox_SettingActiveExportCountryUnexpectedError),
							Resource.WindowCaption_Warning,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
				
				Program.LogMessage("Error during activating current export country!", LogTraceListener.DetailLevels.Base);
				Program.LogException(ex);
				
				return false;
			}
		}
		
		#region Static Properties

		public static Int32 ExportCountryID
		{
			get { return mExportCountryID; }
		}

		public static VersionType Version
		{
			get 
			{ 
				// Reports the free edition in every case; nothing here reads it from
				// configuration.
				return VersionType.Free;
			}
		}
		
		public static DatabaseSettings SectionDatabaseSettings
		{
			get { return sectionDatabaseSettings; }
		}
		
		public static ParameterSettings SectionParameterSettings
		{
			get { return sectionParameterSettings; }
		}

		public static String ECDBConnectionString
		{
			get { return ecDBConnectionString; }
		}
		#endregion
		
	}
}
