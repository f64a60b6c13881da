/*
 * Tests the advertisement export end to end against a separate MivaLia server process, which the
 * nested fixture starts once for the whole class on a free loopback port with its own data folder.
 * Each test seeds the client database directly with a registered company, vehicles and photos. It
 * then drives the vehicle list, the upload class or the XML generator inside mClient.Run, and
 * afterwards reads the server's company folder (Exports.log, Advertisements, Photos, Export) to
 * check what arrived. The constructor redirects Program.ClientWS to that server, and Dispose
 * restores the old URL and deletes the files listed in mFiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Alvilix.Controls.Vista;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.MTOM;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.Common;
using MivaLia.SelraLin;
using Xunit;
using static Alvilix.Tests.Members;
using CommonMethods = Alvilix.MivaLiaClient.CommonMethods;
using ECWS = Alvilix.MivaLiaClient.ECWS;
using Timer = System.Windows.Forms.Timer;

namespace Alvilix.Tests
{
    /// <summary>
    /// Export of the advertisements to the server: the whole export from the vehicle
    /// list, a refused upload, the chunked upload and the XML the generator writes. These tests
    /// talk to their own MivaLia server stand-in (own port, own data folder), whose files they read.
    /// </summary>
    [Collection("Client")]
    public class ExportTests : IClassFixture<ExportTests.OwnServer>, IDisposable
    {
        /// <summary>
        /// The shared client fixture: client-side work goes through its Run, which passes back the
        /// lambda's result, and its MessageBoxes list holds the texts of the message boxes shown so
        /// far.
        /// </summary>
        private readonly ClientFixture mClient;
        private readonly OwnServer mServer;
        /// <summary>
        /// The URL the client service had before this test, put back in Dispose.
        /// </summary>
        private readonly string mClientWSUrl;
        /// <summary>
        /// Photo, thumbnail and XML files this test created in client folders, deleted in Dispose.
        /// </summary>
        private readonly List<string> mFiles = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, while the OwnServer fixture is shared by all
        /// tests of the class.
        /// </summary>
        public ExportTests(ClientFixture aClient, OwnServer aServer)
        {
            mClient = aClient;
            mServer = aServer;
            mClientWSUrl = Program.ClientWS.Url;
            // Must happen before any helper that calls the service, Register included, or the
            // calls would reach the client's usual server.
            Program.ClientWS.Url = mServer.Url;
        }

        public void Dispose()
        {
            // Restored so that other tests in the "Client" collection talk to their usual server
            // again.
            Program.ClientWS.Url = mClientWSUrl;
            foreach (string lFile in mFiles)
                File.Delete(lFile);
        }

        [Fact]
        public void Export_FromTheVehicleList_UploadsEveryMarkedVehicleAndConfirmsIt()
        {
            int lCompany = Register();
            string lPhoto = NewPhoto();
            // Three vehicles, each with a status that marks it for export, the first with a photo
            // to be sent.
            int lNew = NewVehicle(Status.New, ColorCode.Silver, lPhoto);
            int lEdited = NewVehicle(Status.Edited, ColorCode.Blue);
            int lDeleted = NewVehicle(Status.Deleted, ColorCode.Red);
            // A new vehicle whose card is not valid waits: it is neither listed nor sent.
            int lInvalid = NewVehicle(Status.New, ColorCode.Blue, null, false);

            FormExport lExport;
            List<string> lShown = ExportFromVehicleList(out lExport);

            Assert.Contains(Resource.MessageBox_ExportFinishedSuccessful, lShown);
            mClient.Run(() =>
            {
                Assert.True(lExport.Exported);
                // One progress row per vehicle marked for export and one for the export summary, all done.
                DataGridViewRow[] lRows = lExport.DataGridView.Rows.Cast<DataGridViewRow>().ToArray();
                // Rows are tagged with vehicle IDs, and the summary row with 0. The filter keeps
                // rows of vehicles created here, which relies on later IDs being larger, and drops
                // leftovers from other tests. Because lInvalid is larger than lNew, a row for it
                // would break the equality.
                Assert.Equal(new[] { lNew, lEdited, lDeleted, 0 }, lRows.Select(r => (int)r.Tag).Where(i => i == 0 || i >= lNew));
                // Every row, the summary included, must be at 100 and not failed.
                Assert.All(lRows.Select(Progress), c => Assert.True(c.ProgressValue == 100 && !c.Failed));
            });

            // The server holds the new vehicle's ZIP, committed with its hash, and its photo as it is here.
            string lFolder = mServer.CompanyFolder(lCompany);
            // The ZIP on the server is named by the advertisement (vehicle) ID.
            string lZip = Path.Combine(lFolder, "Advertisements", lNew + ".zip");
            // The hash in the log line is compared with the stored ZIP's MD5 as uppercase hex
            // without dashes, the form the Md5 helper gives.
            Assert.Contains(string.Format("advertisement {0}: committed, 1 photos, 0 videos, hash {1}", lNew, Md5(lZip)),
                File.ReadAllText(Path.Combine(lFolder, "Exports.log")));
            // The photo must arrive byte for byte as written by NewPhoto.
            Assert.Equal(File.ReadAllBytes(lPhoto), File.ReadAllBytes(Path.Combine(lFolder, "Photos", Path.GetFileName(lPhoto))));
            // The edited one went without files, the deleted one was deleted there and is not in the XML.
            Assert.True(File.Exists(Path.Combine(lFolder, "Advertisements", lEdited + ".xml")));
            Assert.False(File.Exists(Path.Combine(lFolder, "Advertisements", lEdited + ".zip")));
            Assert.Contains(string.Format("advertisement {0}: deleted", lDeleted), File.ReadAllText(Path.Combine(lFolder, "Exports.log")));
            // The server keeps one export XML per company, named by its server ID.
            List<int> lInXml = AdvertisementIDs(Path.Combine(lFolder, "Export", lCompany + ".xml"));
            Assert.Contains(lNew, lInXml);
            Assert.Contains(lEdited, lInXml);
            Assert.DoesNotContain(lDeleted, lInXml);
            Assert.DoesNotContain(lInvalid, lInXml);
            Assert.DoesNotContain(string.Format("advertisement {0}:", lInvalid), File.ReadAllText(Path.Combine(lFolder, "Exports.log")));

            // The database: exported with their photos, the deleted one gone, the export recorded.
            mClient.Run(() =>
            {
                // The second argument is false here, as in the other database checks of this
                // class.
                ECWS.Advertisement lExported = CommonMethods.GetAdvertisementToExport(lNew, false);
                Assert.Equal(ECWS.Status.Exported, lExported.Status);
                Assert.Empty(lExported.Photos);
                Assert.Equal(ECWS.Status.Exported, CommonMethods.GetAdvertisementToExport(lEdited, false).Status);
                // Neither list (to export or not) may hold the deleted vehicle: it has been
                // removed from the database.
                Assert.DoesNotContain(lDeleted, VehicleIDs(false).Concat(VehicleIDs(true)));
                // The exported one no longer waits for export.
                Assert.DoesNotContain(lNew, VehicleIDs(true));
                // The invalid vehicle keeps its New status because it was never sent.
                Assert.Equal(ECWS.Status.New, CommonMethods.GetAdvertisementToExport(lInvalid, false).Status);
                using (DbGETLASTEXPORT lQuery = new DbGETLASTEXPORT(Program.DBConnectionParameters))
                {
                    lQuery.ExecuteNonQuery();
                    // Allows two minutes for the test's run before now and one minute after it for
                    // clock differences.
                    Assert.InRange(lQuery.LASTEXPORT.Value, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(1));
                }
            });
        }

        [Fact]
        public void Export_RefusedByTheServer_ShowsTheErrorAndLeavesTheVehiclesUnexported()
        {
            int lCompany = Register();
            int lNew = NewVehicle(Status.New, ColorCode.Silver, NewPhoto());
            // Where the server puts the export XML there is a folder: it refuses the export's upload.
            Directory.CreateDirectory(Path.Combine(mServer.CompanyFolder(lCompany), "Export", lCompany + ".xml"));
            // Read before the export so the next check can show the failed export did not record a
            // new time.
            DateTime? lLastExport = LastExport();

            FormExport lExport;
            List<string> lShown = ExportFromVehicleList(out lExport);

            // The expected text is passed through GetResourceStringWithCR, the form in which the
            // message box shows it.
            Assert.Contains(ASUtils.GetResourceStringWithCR(Resource.MessageBox_ExportUnexpectedError), lShown);
            Assert.Equal(lLastExport, LastExport());
            mClient.Run(() =>
            {
                Assert.False(lExport.Exported);
                // The last row is the summary row, which must be marked failed.
                Assert.True(Progress(lExport.DataGridView.Rows.Cast<DataGridViewRow>().Last()).Failed);
                ECWS.Advertisement lVehicle = CommonMethods.GetAdvertisementToExport(lNew, false);
                Assert.Equal(ECWS.Status.New, lVehicle.Status);
                // Its photo stays attached because the export did not complete.
                Assert.Single(lVehicle.Photos);
                Assert.Contains(lNew, VehicleIDs(true));
            });
        }

        [Fact]
        public void Upload_GoesInChunksOfTheSetSizeAndArrivesWhole()
        {
            int lCompany = Register();
            // A unique temporary folder, removed recursively in the outer finally even when an
            // assertion fails.
            string lDir = Path.Combine(Path.GetTempPath(), "alvilix-upload-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lDir);
            try
            {
                mClient.Run(() =>
                {
                    ECWS.Company lStored = CommonMethods.GetCompany();
                    // The upload needs a logged-in session, which the inner finally closes again.
                    Program.ClientWS.CompanyLogin_Login(lStored, out Program.ServerDateTime);
                    try
                    {
                        // An export ZIP of about 25 kB that does not shrink.
                        string lXml = Path.Combine(lDir, lCompany + ".xml");
                        byte[] lContent = new byte[25000];
                        // Seed 9 gives the same random bytes on each run, and random bytes barely
                        // compress, so the ZIP is somewhat over 25000 bytes and needs three
                        // chunks.
                        new Random(9).NextBytes(lContent);
                        File.WriteAllBytes(lXml, lContent);
                        string lZip = Path.Combine(lDir, CommonMethods.GetXmlToExportZipFileName(Program.ClientWS, lStored));
                        new ZipGenerator(Program.ClientWS).CreateXmlExportZipFile(lXml, lZip, false);
                        // The ZIP's real length drives the expected progress steps below.
                        long lLength = new FileInfo(lZip).Length;

                        List<int> lProgress = new List<int>();
                        RunWorkerCompletedEventArgs lCompleted = null;
                        // AutoSetChunkSize false keeps ChunkSize at 10000, so the number of chunks
                        // follows from the length alone.
                        FileTransferUpload lUpload = new FileTransferUpload(null, Program.ClientWS) { LocalFilePath = lZip, ChunkSize = 10000, AutoSetChunkSize = false };
                        lUpload.ProgressChanged += (s, e) => lProgress.Add(e.ProgressPercentage);
                        lUpload.RunWorkerCompleted += (s, e) => lCompleted = e;
                        lUpload.RunWorkerAsync(0);
                        // Pumps the message loop for up to a minute, letting the worker's
                        // ProgressChanged and RunWorkerCompleted handlers run; on timeout
                        // lCompleted stays null and the next line throws.
                        for (DateTime lEnd = DateTime.Now.AddMinutes(1); lCompleted == null && DateTime.Now < lEnd; Thread.Sleep(20))
                            Application.DoEvents();
                        Assert.Null(lCompleted.Error);

                        // A progress step per chunk of 10000 bytes, the last one shorter, then the hash check.
                        List<int> lExpected = Enumerable.Range(1, (int)((lLength + 9999) / 10000))
                            .Select(i => (int)((decimal)Math.Min(i * 10000L, lLength) / lLength * 100)).ToList();
                        // After the last chunk reports 100, one more step of 99 is reported for
                        // the hash check.
                        lExpected.Add(99);
                        // Worked example for a 25200-byte ZIP: (25200+9999)/10000 gives 3 chunks,
                        // then 10000/25200*100 = 39.68 truncates to 39, 20000 gives 79, 25200
                        // gives 100, and the added 99 makes 39, 79, 100, 99.
                        Assert.Equal(lExpected, lProgress);
                        Assert.Equal(lUpload.LocalFileHash, lUpload.RemoteFileHash);
                        // The server stores the unpacked XML under Export, so its bytes must equal
                        // the original content.
                        Assert.Equal(lContent, File.ReadAllBytes(Path.Combine(mServer.CompanyFolder(lCompany), "Export", lCompany + ".xml")));
                    }
                    finally
                    {
                        Program.ClientWS.CompanySession_Logoff();
                    }
                });
            }
            finally
            {
                Directory.Delete(lDir, true);
            }
        }

        [Fact]
        public void XmlGenerator_WritesTheCodeListIDsAndOnlyThePhotosOnDisk()
        {
            Register();
            string lPhoto = NewPhoto();
            int lVehicle = NewVehicle(Status.New, ColorCode.Special, lPhoto);
            // A second photo row whose file is not on disk: the generator must leave it out of the
            // XML.
            using (DbN_PHOTO lCommand = new DbN_PHOTO(Program.DBConnectionParameters) { IDVEHICLE = lVehicle, FILENAME = "missing.jpg", COMMENT = "" })
                lCommand.ExecuteNonQuery();

            XmlDocument lXml = mClient.Run(() =>
            {
                ECWS.Company lCompany = CommonMethods.GetCompany();
                // Its own file name: the XML goes to the shared ZIP folder.
                lCompany.IDOnServer = 900000 + new Random().Next(99999);
                // The ampersand checks escaping: InnerText returns the decoded text, so a match
                // means it was written and read back whole.
                lCompany.OwnName = "Cars & Vans";
                XmlGenerator lGenerator = new XmlGenerator(new[] { CommonMethods.GetAdvertisementToExport(lVehicle, true) });
                lGenerator.CompanyPhotosFolderOnServer = "/photos";
                lGenerator.AdvertisementsToXML(lCompany);
                // The stored path uses backslashes; they are swapped for the platform separator
                // before loading.
                string lFile = CommonMethods.GetXmlToExportFileFullName(lCompany).Replace('\\', Path.DirectorySeparatorChar);
                mFiles.Add(lFile);
                XmlDocument lDocument = new XmlDocument();
                lDocument.Load(lFile);
                return lDocument;
            });

            XmlNamespaceManager lNs = new XmlNamespaceManager(lXml.NameTable);
            // XPath needs a prefix for the document's default namespace, so "m" is bound to the
            // root's namespace URI.
            lNs.AddNamespace("m", lXml.DocumentElement.NamespaceURI);
            // The registered activities (used cars, service) with the code list's own numbers.
            Assert.Equal(new[] { "1", "256" }, lXml.SelectNodes("//m:Company/m:Activities/m:Activity/m:ID", lNs).Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("Cars & Vans", lXml.SelectSingleNode("//m:Company/m:OwnName", lNs).InnerText);
            XmlNode lAdvertisement = lXml.SelectSingleNode("//m:Advertisement", lNs);
            Assert.Equal(lVehicle.ToString(), lAdvertisement.SelectSingleNode("m:ID", lNs).InnerText);
            Assert.Equal(((int)ColorCode.Special).ToString(), lAdvertisement.SelectSingleNode("m:Vehicle/m:Color/m:ID", lNs).InnerText);
            Assert.Equal(((int)KindCode.Car).ToString(), lAdvertisement.SelectSingleNode("m:Vehicle/m:Kind/m:ID", lNs).InnerText);
            // Only the photo on disk, with its size and its place on the server.
            XmlNode lPhotoNode = lAdvertisement.SelectSingleNode("m:Photos/m:Photo", lNs);
            Assert.Single(lAdvertisement.SelectNodes("m:Photos/m:Photo", lNs).Cast<XmlNode>());
            // Photos/Order lists the photo's ID, so the one photo's ID must appear there.
            Assert.Equal(lPhotoNode.SelectSingleNode("m:ID", lNs).InnerText, lAdvertisement.SelectSingleNode("m:Photos/m:Order", lNs).InnerText);
            Assert.Equal(new FileInfo(lPhoto).Length.ToString(), lPhotoNode.SelectSingleNode("m:Size", lNs).InnerText);
            // The server folder and the file name are joined with a backslash whatever the
            // platform.
            Assert.Equal("/photos\\" + Path.GetFileName(lPhoto), lPhotoNode.SelectSingleNode("m:PathToDownload", lNs).InnerText);
        }

        #region Helpers

        /// <summary>
        /// Registers a new company (used cars and service) on this class's server through
        /// FormUserRegistration, as the first export asks; returns its ID on the server.
        /// </summary>
        private int Register()
        {
            // Clears existing companies so that GetCompany afterwards returns the one registered
            // here.
            DatabaseTests.DeleteCompanies();
            return mClient.Run(() =>
            {
                using (FormUserRegistration lForm = new FormUserRegistration(Program.FormMain))
                {
                    lForm.Show();
                    ServerJobTests.FillIn(lForm, ServerJobTests.NewUserName(), "info@export.example", "+420 601 123 456");
                    // Ticks the activity at index 8, which depends on the order of the list's
                    // items.
                    Field<CheckedListBox>(lForm, "chlActivities").SetItemChecked(8, true);
                    // Counted before the click so that Shown returns only the boxes the
                    // registration shows.
                    int lShown = mClient.MessageBoxes.Count;
                    Field<Button>(lForm, "btnRegister").PerformClick();
                    Assert.Contains(Resource.MessageBox_RegistrationSuccessful, Shown(lShown));
                }
                // Value throws if the registration stored no server ID.
                return CommonMethods.GetCompany().IDOnServer.Value;
            });
        }

        /// <summary>A photo of the export photos folder (with its thumbnail, as the gallery leaves them).</summary>
        private string NewPhoto()
        {
            // A GUID makes the name unique in ExportPhotosPath, which the export and the generator
            // read photos from.
            string lFile = Path.Combine(Program.ExportPhotosPath, "export-" + Guid.NewGuid().ToString("N") + ".jpg");
            using (Bitmap lImage = new Bitmap(320, 240))
            {
                using (Graphics lGraphics = Graphics.FromImage(lImage))
                    lGraphics.Clear(Color.SteelBlue);
                lImage.Save(lFile, ImageFormat.Jpeg);
                // The thumbnail sits next to the photo with a "_small" suffix; both are registered
                // for deletion.
                lImage.Save(lFile.Replace(".jpg", "_small.jpg"), ImageFormat.Jpeg);
            }
            mFiles.Add(lFile);
            mFiles.Add(lFile.Replace(".jpg", "_small.jpg"));
            return lFile;
        }

        /// <summary>A used passenger car of the first make the code lists give, with the photo if given.</summary>
        private static int NewVehicle(Status aStatus, ColorCode aColor, string aPhoto = null, bool aValid = true)
        {
            int lMake;
            using (DbGETMANUFACTURESBYKIND lQuery = new DbGETMANUFACTURESBYKIND(Program.DBConnectionParameters) { KIND = (int)KindCode.Car })
                lMake = Convert.ToInt32(lQuery.ExecuteDataTable().Rows[0]["ID"]);
            int lVehicle;
            using (DbN_VEHICLE lCommand = new DbN_VEHICLE(Program.DBConnectionParameters))
            {
                lCommand.STATUS = aStatus;
                lCommand.KIND = KindCode.Car;
                lCommand.CATEGORY = CategoryCode.SecondHand;
                lCommand.BODY = BodyCode.Combi;
                lCommand.STATE = StateCode.Good;
                lCommand.MANUFACTURE = lMake;
                // The model is set to -1.
                lCommand.MODEL = -1;
                lCommand.COLOR = aColor;
                lCommand.COUNTRYOFFIRSTBUY = CountryCode.CZ;
                lCommand.FUEL = FuelCode.Benzine;
                lCommand.RECORDDATE = DateTime.Now;
                lCommand.EXPORTDATE = DateTime.Today;
                lCommand.TACHOMETER = 98000;
                lCommand.DISTANECEUNIT = DistanceUnitCode.km;
                lCommand.YEAROFMADE = 2016;
                lCommand.COUNTOFDOORS = 5;
                lCommand.CURRENTPRICEWITHDPH = 199000;
                lCommand.PRICECURRENCY = CurrencyCode.CZK;
                lCommand.FINANCING = FinancingPossibilityCode.None;
                lCommand.VALID = aValid;
                lCommand.ExecuteNonQuery();
                // The command fills ID after the insert; photos are linked to it by IDVEHICLE.
                lVehicle = lCommand.ID;
            }
            if (aPhoto != null)
                using (DbN_PHOTO lCommand = new DbN_PHOTO(Program.DBConnectionParameters) { IDVEHICLE = lVehicle, FILENAME = Path.GetFileName(aPhoto), COMMENT = "front" })
                    lCommand.ExecuteNonQuery();
            return lVehicle;
        }

        /// <summary>
        /// Clicks the vehicle list's Export button, then Export in the window it opens, and closes
        /// that window once the export has ended; returns the message boxes shown meanwhile.
        /// </summary>
        private List<string> ExportFromVehicleList(out FormExport aExport)
        {
            FormExport lExport = null;
            // Counted before the export so that only boxes shown from now on are returned.
            int lShown = mClient.MessageBoxes.Count;
            mClient.Run(() =>
            {
                bool lStarted = false, lClicked = false;
                DateTime lDeadline = DateTime.Now.AddMinutes(2);
                // The timer is started before the toolbar click so its ticks can drive the export
                // window while the click runs; it is disposed once PerformClick returns.
                using (Timer lTimer = new Timer { Interval = 100 })
                {
                    lTimer.Tick += delegate
                    {
                        // Finds the first open FormExport once and keeps it; ticks do nothing
                        // until it is visible.
                        lExport = lExport ?? Application.OpenForms.OfType<FormExport>().FirstOrDefault();
                        if (lExport == null || !lExport.Visible)
                            return;
                        if (!lStarted)
                        {
                            lStarted = true;
                            // BeginInvoke queues the Export click on the message loop so this tick
                            // returns at once; lClicked becomes true only after that PerformClick
                            // returns.
                            lExport.BeginInvoke(new MethodInvoker(() => { Field<VistaButton>(lExport, "btnExport").PerformClick(); lClicked = true; }));
                        }
                        else if ((lClicked && Field<VistaButton>(lExport, "btnClose").Enabled) || DateTime.Now > lDeadline)
                        {
                            // Closes once the export has been clicked and btnClose is enabled
                            // again, or after the two-minute deadline, so a hung export still ends
                            // the test.
                            lExport.Close();
                        }
                    };
                    lTimer.Start();
                    Field<ToolStripButton>(Program.FormMain.FormVehicles, "toolStripExport").PerformClick();
                }
            });
            // Stays null if no export window was ever found.
            aExport = lExport;
            return Shown(lShown);
        }

        /// <summary>The texts of the message boxes shown since the aFrom-th.</summary>
        private List<string> Shown(int aFrom)
        {
            // Drops everything up to the first ": ", so "Title: Text" becomes "Text"; without ": "
            // IndexOf gives -1 and only the first character is dropped.
            return mClient.Run(() => mClient.MessageBoxes.Skip(aFrom).Select(m => m.Substring(m.IndexOf(": ") + 2)).ToList());
        }

        private static DataGridViewProgressCell Progress(DataGridViewRow aRow)
        {
            // Single throws unless the row holds exactly one progress cell.
            return aRow.Cells.OfType<DataGridViewProgressCell>().Single();
        }

        private static int[] VehicleIDs(bool aToExport)
        {
            // The query takes IDKINDIN -1 and TOEXPORT selects one of the two lists the tests
            // combine.
            using (DbGETVEHICLES lQuery = new DbGETVEHICLES(Program.DBConnectionParameters) { IDKINDIN = -1, TOEXPORT = aToExport })
                return lQuery.ExecuteDataTable().Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
        }

        private static DateTime? LastExport()
        {
            using (DbGETLASTEXPORT lQuery = new DbGETLASTEXPORT(Program.DBConnectionParameters))
            {
                lQuery.ExecuteNonQuery();
                // Null when no export has been recorded.
                return lQuery.LASTEXPORT;
            }
        }

        private static List<int> AdvertisementIDs(string aXmlFile)
        {
            XmlDocument lXml = new XmlDocument();
            lXml.Load(aXmlFile);
            // Matches Advertisement elements by their name and reads each one's ID child in the
            // element's own namespace.
            return lXml.DocumentElement.GetElementsByTagName("Advertisement").Cast<XmlElement>()
                .Select(a => Convert.ToInt32(a["ID", a.NamespaceURI].InnerText)).ToList();
        }

        private static string Md5(string aFile)
        {
            // Uppercase hex without dashes, the form Export_FromTheVehicleList expects in
            // Exports.log.
            using (MD5 lMd5 = MD5.Create())
            using (FileStream lStream = File.OpenRead(aFile))
                return BitConverter.ToString(lMd5.ComputeHash(lStream)).Replace("-", string.Empty);
        }

        /// <summary>
        /// This class's MivaLia server stand-in: its own port and data folder, so the tests can
        /// read what it received.
        /// </summary>
        public sealed class OwnServer : IDisposable
        {
            private readonly Process mProcess;
            /// <summary>
            /// A unique folder per fixture, so runs do not see each other's server data.
            /// </summary>
            private readonly string mFolder = Path.Combine(Path.GetTempPath(), "alvilix-export-server-" + Guid.NewGuid().ToString("N"));

            public OwnServer()
            {
                // Port 0 lets the system pick a free port; the listener is stopped again so the
                // server can bind it.
                TcpListener lFree = new TcpListener(IPAddress.Loopback, 0);
                lFree.Start();
                int lPort = ((IPEndPoint)lFree.LocalEndpoint).Port;
                lFree.Stop();
                // The server executable is looked up in a MivaLiaServer folder next to the test
                // assembly's folder and run through mono.
                string lExe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(OwnServer).Assembly.CodeBase).LocalPath), "..", "MivaLiaServer", "MivaLiaServer.exe");
                // Data and mail go to subfolders of mFolder; CompanyFolder reads below the data
                // folder.
                mProcess = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --data \"{2}/data\" --mail \"{2}/mail\"", Path.GetFullPath(lExe), lPort, mFolder))
                    { UseShellExecute = false });
                Url = string.Format("http://127.0.0.1:{0}/ClientWS.asmx", lPort);
                // Up to 120 connection attempts 250 ms apart, about 30 seconds, until the server
                // accepts connections.
                for (int i = 0; i < 120; i++)
                {
                    try { using (new TcpClient("127.0.0.1", lPort)) return; }
                    catch (SocketException) { Thread.Sleep(250); }
                }
                // Stops the process and removes its folder before reporting the failed start.
                Dispose();
                throw new InvalidOperationException("The server stand-in did not start on port " + lPort);
            }

            public string Url { get; private set; }

            public string CompanyFolder(int aCompany)
            {
                // Per-company folder below the server's data folder, named by the company's server
                // ID.
                return Path.Combine(mFolder, "data", "Companies", aCompany.ToString());
            }

            public void Dispose()
            {
                if (!mProcess.HasExited)
                    mProcess.Kill();
                // Waits up to five seconds for the process to end before the folder is deleted.
                mProcess.WaitForExit(5000);
                // An IOException, for example from a file still in use, is ignored so disposing
                // the fixture does not fail.
                try { Directory.Delete(mFolder, true); }
                catch (IOException) { }
            }
        }

        #endregion
    }
}
