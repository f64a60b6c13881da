/*
 * Drives the client's main-menu import and backup on the fixture's UI thread and checks the
 * results directly in the Firebird database. Import writes the XML into a temporary folder and
 * makes it the current directory while the menu item is clicked. It returns only the message boxes
 * the fixture recorded after the click. The backup test answers boxes with BoxCloser, then
 * restores the written file with gbak into a temporary database and compares vehicle counts. Query
 * opens a new connection on each call and returns the first column of every row as text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using static Alvilix.Tests.Members;

namespace Alvilix.Tests
{
    /// <summary>
    /// The main menu's import of advertisements (ParserEC, "inzerce.xml" in the working folder)
    /// and backup of the database (gbak), run as the user runs them.
    /// </summary>
    [Collection("Client")]
    public class ImportBackupTests
    {
        /// <summary>
        /// The "Client" collection shares this fixture between test classes, and xUnit runs them
        /// one after another, so the client's state and its message box list carry over between
        /// tests.
        /// </summary>
        private readonly ClientFixture mClient;

        public ImportBackupTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void Import_StoresTheGoodAdvertisementsAndSkipsTheBadOne()
        {
            // The four advertisements are a car with two equipment items, a kind "Rocket", a make
            // written in lower case, and one without a Price element; the greedy regex removes the
            // whole price block because each advertisement has exactly one.
            string lXml = "<MivaLia><Advertisements>"
                + Advertisement("Car", "IMPTEST0000000001", "Škoda", "Octavia", "<Equipment><Name>ABS</Name></Equipment><Equipment><Name>Air conditioning</Name></Equipment>")
                + Advertisement("Rocket", "IMPTEST0000000002", "Škoda", "Octavia", "")
                + Advertisement("Car", "IMPTEST0000000003", "volkswagen", "Golf", "")
                + Regex.Replace(Advertisement("Car", "IMPTEST0000000004", "Škoda", "Octavia", ""), "<Price>.*</Price>", "")
                + "</Advertisements></MivaLia>";

            // Skipping the bad advertisements must not raise any message box.
            Assert.Empty(Import(lXml));

            // Each row reads VIN, model name and equipment count, for example "IMPTEST0000000001
            // Octavia 2". The 0002 and 0004 advertisements are expected to be missing, and the
            // lower-case make is still stored. STARTING WITH keeps vehicles from other tests out
            // of the result.
            Assert.Equal(new[] { "IMPTEST0000000001 Octavia 2", "IMPTEST0000000003 Golf 0" },
                Query("SELECT v.VIN || ' ' || m.NAME || ' ' || (SELECT COUNT(*) FROM VEHICLEEQUIPMENT e WHERE e.VEHICLE = v.ID) "
                    + "FROM VEHICLE v JOIN MODEL m ON m.ID = v.MODEL WHERE v.VIN STARTING WITH @VIN ORDER BY v.VIN", "IMPTEST"));
        }

        [Fact]
        public void Import_OfAFileThatIsNotXml_ShowsAnErrorAndStoresNothing()
        {
            // Dropping "</VIN>" leaves an unclosed element, so the whole file fails to parse.
            List<string> lShown = Import(Advertisement("Car", "IMPBROKEN00000001", "Škoda", "Fabia", "").Replace("</VIN>", ""));

            // Exactly one box, and its text must begin with the error caption followed by ": ".
            Assert.StartsWith(Resource.WindowCaption_Error + ": ", Assert.Single(lShown));
            Assert.Empty(Query("SELECT VIN FROM VEHICLE WHERE VIN = @VIN", "IMPBROKEN00000001"));
        }

        [Fact]
        public void Backup_WritesAFileThatGbakRestores()
        {
            // The file is deleted first so that the restore below reads the file this run wrote;
            // File.Delete does nothing when the file is absent.
            string lBackup = Path.Combine(Program.DatabaseBackupPath, String.Format("ECBackup{0:yyyyMMdd}.fbk", DateTime.Now));
            File.Delete(lBackup);

            List<string> lShown = new List<string>();
            // Dispose stops and joins the closing thread after the click returns, so lShown is
            // complete before it is asserted.
            using (new BoxCloser(lShown))
            {
                mClient.Run(() => Field<ToolStripMenuItem>(Program.FormMain, "menuItemDatabaseBackup").PerformClick());
            }

            Assert.Equal(new[] { Resource.MessageBox_DatabaseBackupFinishedSuccessful }, lShown);
            string lRestored = Path.Combine(Path.GetTempPath(), "alvilix-restored-" + Guid.NewGuid().ToString("N") + ".fdb");
            // The connection settings are the client's own with only the database path replaced,
            // so Query can open the restored copy.
            string lRestoredConnection = new FbConnectionStringBuilder(Config.ECDBConnectionString) { Database = lRestored }.ToString();
            // "-c" makes gbak create a new database from the backup, and the "localhost:" prefix
            // makes the server create that file.
            using (Process lGbak = Process.Start(new ProcessStartInfo("gbak",
                String.Format("-c -user SYSDBA -password masterkey \"{0}\" \"localhost:{1}\"", lBackup, lRestored)) { UseShellExecute = false }))
            {
                lGbak.WaitForExit();
                Assert.Equal(0, lGbak.ExitCode);
            }
            try
            {
                // The restored database must hold as many vehicles as the live one.
                Assert.Equal(Query("SELECT COUNT(*) FROM VEHICLE", null), Query("SELECT COUNT(*) FROM VEHICLE", null, lRestoredConnection));
            }
            finally
            {
                // Pooled connections opened by Query would stay attached to the restored database;
                // clearing the pools lets DropDatabase remove it.
                FbConnection.ClearAllPools();
                FbConnection.DropDatabase(lRestoredConnection);
            }

            // With the backup folder gone gbak fails, and its errors are shown instead of success.
            lShown.Clear();
            // The folder is removed with its contents, so the backup has no place to write its
            // file.
            Directory.Delete(Program.DatabaseBackupPath, true);
            try
            {
                using (new BoxCloser(lShown))
                {
                    mClient.Run(() => Field<ToolStripMenuItem>(Program.FormMain, "menuItemDatabaseBackup").PerformClick());
                }
            }
            finally
            {
                // The folder is recreated even if the click throws, because later backups need it.
                Directory.CreateDirectory(Program.DatabaseBackupPath);
            }
            // The only box is gbak's error text, not the success message.
            Assert.StartsWith("gbak:", Assert.Single(lShown));
        }

        /// <summary>
        /// Writes aXml as "inzerce.xml" into a fresh working folder and imports it from the menu;
        /// returns the message boxes it showed (answered by the fixture).
        /// </summary>
        private List<string> Import(string aXml)
        {
            // A fresh folder per call keeps the file of one test away from the others.
            string lFolder = Path.Combine(Path.GetTempPath(), "alvilix-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lFolder);
            // File.WriteAllText writes UTF-8 by default, which matches the declared encoding.
            File.WriteAllText(Path.Combine(lFolder, "inzerce.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + aXml);
            string lWorkingFolder = Environment.CurrentDirectory;
            // The fixture's list keeps growing, so its current length marks where this import's
            // boxes begin.
            int lBoxes = mClient.MessageBoxes.Count;
            try
            {
                // The current directory belongs to the whole process; the import reads
                // "inzerce.xml" from it.
                Environment.CurrentDirectory = lFolder;
                mClient.Run(() => Field<ToolStripMenuItem>(Program.FormMain, "menuItemImport").PerformClick());
            }
            finally
            {
                // The directory is restored before the folder is deleted, so later tests don't run
                // in a removed folder.
                Environment.CurrentDirectory = lWorkingFolder;
                Directory.Delete(lFolder, true);
            }
            return mClient.MessageBoxes.Skip(lBoxes).ToList();
        }

        /// <summary>
        /// One advertisement in the form ParserEC reads: code lists by name (the colour by its
        /// two-digit number), flags as 1/0, makes, models and equipment by their names.
        /// </summary>
        private static string Advertisement(string aKind, string aVIN, string aMake, string aModel, string aEquipments)
        {
            // Only kind, VIN, make, model and equipment vary between advertisements. The Price
            // block appears once, at the end, which the regex in the import test relies on.
            return "<Advertisement><Kind><Name>" + aKind + "</Name></Kind><VIN>" + aVIN + "</VIN>"
                + "<Body><Name>Sedan</Name></Body><Category><Name>SecondHand</Name></Category><Color><Name>06IN</Name></Color>"
                + "<IsMetallicPaint>1</IsMetallicPaint><CountryOfOrigin><Name>CZ</Name></CountryOfOrigin><Fuel><Name>Diesel</Name></Fuel>"
                + "<Tachometer><Unit><Name>km</Name></Unit><Value>120000</Value></Tachometer>"
                + "<EnginePower><ValueKw>77</ValueKw><ValuePs>105</ValuePs></EnginePower><State><Name>VeryGood</Name></State>"
                + "<ExpirationOfSTK>2027-05-01</ExpirationOfSTK><YearOfMade>2015</YearOfMade><Cubature>1896</Cubature>"
                + "<IsFirstOwner>1</IsFirstOwner><IsServiceBook>1</IsServiceBook><Note>Imported</Note><IsCrashed>0</IsCrashed>"
                + "<NumberOfDoors>5</NumberOfDoors><NumberOfSeats>5</NumberOfSeats><Tonage></Tonage><EvidenceID>E1</EvidenceID>"
                + "<Equipments>" + aEquipments + "</Equipments><Manufacturer><Name>" + aMake + "</Name></Manufacturer>"
                + "<Model><Name>" + aModel + "</Name></Model><ModelSpecific>1.9 TDI</ModelSpecific>"
                + "<Price><Currency><Name>CZK</Name></Currency><LeasingPossibilities><Name>Leasing</Name></LeasingPossibilities>"
                + "<ConsumerLending>0</ConsumerLending><IsPreferredCurrentWithoutVAT>0</IsPreferredCurrentWithoutVAT>"
                + "<CurrentWithVAT>250000</CurrentWithVAT><CurrentWithoutVAT>206612</CurrentWithoutVAT><Dealers>240000</Dealers>"
                + "<Original>500000</Original><IsGood>1</IsGood><Instalment>5000</Instalment><NumberOfInstalments>48</NumberOfInstalments>"
                + "</Price></Advertisement>";
        }

        /// <summary>
        /// Passing null for aVIN runs the statement without parameters, and a null connection
        /// string means the client's database.
        /// </summary>
        private static string[] Query(string aSql, string aVIN, string aConnectionString = null)
        {
            using (FbConnection lConnection = new FbConnection(aConnectionString ?? Config.ECDBConnectionString))
            using (FbCommand lCommand = new FbCommand(aSql, lConnection))
            {
                // The parameter is added only when given, because the COUNT queries have no @VIN.
                if (aVIN != null)
                    lCommand.Parameters.Add("@VIN", aVIN);
                lConnection.Open();
                List<string> lRows = new List<string>();
                using (FbDataReader lReader = lCommand.ExecuteReader())
                    while (lReader.Read())
                        lRows.Add(Convert.ToString(lReader[0]));
                return lRows.ToArray();
            }
        }

        /// <summary>
        /// Answers every message box with OK from a thread of its own and collects their texts: the
        /// backup shows its result from gbak's error stream reader while the UI thread (and the
        /// fixture's answering timer) waits for gbak.
        /// </summary>
        private sealed class BoxCloser : IDisposable
        {
            /// <summary>
            /// A polling thread separate from the UI thread, which is busy waiting for gbak.
            /// </summary>
            private readonly Thread mThread;
            /// <summary>
            /// Volatile, so the polling thread sees the stop request that Dispose sets.
            /// </summary>
            private volatile bool mStop;

            public BoxCloser(List<string> aShown)
            {
                // A box can still be open on the next pass, so its text is recorded only the first
                // time it is seen.
                HashSet<Form> lSeen = new HashSet<Form>();
                mThread = new Thread(() =>
                {
                    while (!mStop)
                    {
                        // The thread polls every 100 ms.
                        Thread.Sleep(100);
                        try
                        {
                            // Boxes are matched by runtime type name. ToArray takes a snapshot, so
                            // closing boxes doesn't change the sequence while it is being walked.
                            foreach (Form lBox in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                            {
                                if (lSeen.Add(lBox))
                                    aShown.Add(Field<string>(lBox, "msgbox_text"));
                                // DialogResult is set on the box's own thread through Invoke;
                                // setting it on a modal form closes the form.
                                lBox.Invoke(new MethodInvoker(() => lBox.DialogResult = DialogResult.OK));
                            }
                        }
                        // The list of open forms changed, or the box closed, while it was read.
                        catch (InvalidOperationException) { }
                    }
                });
                // A background thread does not keep the test process alive if Dispose is never
                // reached.
                mThread.IsBackground = true;
                mThread.Start();
            }

            public void Dispose()
            {
                mStop = true;
                // Join waits for the current pass to end; boxes that open after the stop are not
                // answered.
                mThread.Join();
            }
        }
    }
}
