/*
 * Drives the running client's gallery, vehicle card and video handlers end to end through
 * reflection. It checks each result in three places: files on disk, the controls on screen and
 * rows in the Firebird database. Every UI step goes through mClient.Run. Any step that can raise a
 * message box, file dialog or zoom window goes through Dialogs, which starts a polling timer
 * before the action and returns the message texts the fixture recorded. Card tests call NewVehicle
 * first so the card has an active advertisement. Dispose removes the gallery files a test added
 * and any export files that appeared since construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;
using FirebirdSql.Data.FirebirdClient;
using MivaLia.SelraLin.Advertisements;
using Xunit;
using static Alvilix.Tests.Members;

namespace Alvilix.Tests
{
    /// <summary>
    /// Photos and videos: the photo gallery, the vehicle card's photos and its video.
    /// Each job goes through the handlers the user's clicks, drops and dialogs reach; message
    /// boxes are answered and file dialogs filled in by a timer on the client's UI thread.
    /// </summary>
    [Collection("Client")]
    public class PhotoTests : IDisposable
    {
        /// <summary>
        /// This is the client shared by the "Client" collection. xUnit runs the tests of one
        /// collection one after another, so they take turns on the same forms.
        /// </summary>
        private readonly ClientFixture mClient;
        /// <summary>
        /// Each test instance gets its own folder, named with a new GUID, for its source images and
        /// videos. Dispose deletes the folder with its contents.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "alvilix-photos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Records the files this test placed in the gallery folder, which every run shares.
        /// Dispose removes their boxes from the gallery and deletes the files.
        /// </summary>
        private readonly List<string> mGalleryFiles = new List<string>();
        /// <summary>
        /// Snapshot of the export files taken when the instance is built, so that Dispose deletes
        /// only the ones added after it.
        /// </summary>
        private readonly string[] mExportFiles = ExportFiles();

        public PhotoTests(ClientFixture aClient)
        {
            mClient = aClient;
            Directory.CreateDirectory(mDir);
        }

        /// <summary>
        /// Takes this test's photos out of the gallery and deletes its files there and its vehicles' files.
        /// </summary>
        public void Dispose()
        {
            // Removing boxes changes controls, so it runs on the UI thread. ToList copies the
            // matches before any box is removed from the panel.
            mClient.Run(() =>
            {
                foreach (PictureBox lBox in Gallery.Photos.Where(p => mGalleryFiles.Contains(((FileInfo)p.Tag).FullName)).ToList())
                    Gallery.LayoutPanel.Controls.Remove(lBox);
            });
            // The export files to delete are those present now but absent from the constructor's
            // snapshot. For example, 5 before and 7 now gives the 2 this test produced.
            foreach (string lFile in mGalleryFiles.Concat(ExportFiles().Except(mExportFiles)))
                File.Delete(lFile);
            Directory.Delete(mDir, true);
        }

        #region gallery

        [Fact]
        public void Gallery_AddFromTheListToolbar_StoresThePhotoResizedAndShowsIt()
        {
            // The stored copy must come out at the configured compressed width and height,
            // whatever the source's 1200x900.
            string lSource = NewImage("car.jpg", 1200, 900);
            // Snapshot of the gallery folder. The stored file must be the single name that is not
            // in it.
            string[] lBefore = Directory.GetFiles(Program.PhotogaleryPath);

            OpenFile(Program.FormMain.FormVehicles, "toolStripAddPhotoToGalery", "openFileDialogPhotogalery", lSource);

            string lStored = Assert.Single(Directory.GetFiles(Program.PhotogaleryPath).Except(lBefore));
            mGalleryFiles.Add(lStored);
            // The stored name is Photo_ plus 13 digits, the same millisecond-timestamp shape the
            // load test builds with UnixMilliseconds.
            Assert.Matches(@"^Photo_\d{13}\.jpg$", Path.GetFileName(lStored));
            using (Image lImage = Image.FromFile(lStored))
                Assert.Equal(new Size(Config.SectionParameterSettings.Client.CompressedPhotoWidth, Config.SectionParameterSettings.Client.CompressedPhotoHeight), lImage.Size);
            // Reading Gallery.Photos touches controls, so the check runs on the UI thread.
            mClient.Run(() => Assert.Contains(Gallery.Photos, p => ((FileInfo)p.Tag).FullName == lStored));
        }

        [Fact]
        public void Gallery_AddAFileThatIsNotAnImage_IsReportedAndNothingIsStored()
        {
            // The file has a .jpg name but holds text, so the extension alone must not let the
            // copy succeed.
            string lSource = Path.Combine(mDir, "notes.jpg");
            File.WriteAllText(lSource, "not a picture");
            string[] lBefore = Directory.GetFiles(Program.PhotogaleryPath);

            List<string> lShown = OpenFile(Program.FormMain.FormVehicles, "toolStripAddPhotoToGalery", "openFileDialogPhotogalery", lSource);

            // The error text is formatted with the source path, and the folder listing must be
            // exactly as before.
            Assert.Equal(new[] { string.Format(Resource.MessageBox_FileCopyingToPhotogaleryUnexpectedError, lSource) }, lShown);
            Assert.Equal(lBefore, Directory.GetFiles(Program.PhotogaleryPath));
        }

        [Fact]
        public void Gallery_Load_ListsThePhotosAndOffersToDeleteTheOldOnes()
        {
            // Gallery names carry a time in Unix milliseconds. The test relies on 200 days back
            // being older than Program.Settings.PhotosDaysBack and 1 day back being within it.
            string lOld = Path.Combine(Program.PhotogaleryPath, string.Format("Photo_{0}.jpg", UnixMilliseconds(DateTime.Now.AddDays(-200))));
            string lNew = Path.Combine(Program.PhotogaleryPath, string.Format("Photo_{0}.jpg", UnixMilliseconds(DateTime.Now.AddDays(-1))));
            File.Copy(NewImage("old.jpg", 640, 480), lOld);
            File.Copy(NewImage("new.jpg", 640, 480), lNew);
            mGalleryFiles.AddRange(new[] { lOld, lNew });
            FormPhotoGalery lGallery = null;

            // Construction and loading both run inside Dialogs. Loading asks whether to delete old
            // photos, which is answered Yes, and then reports how many went.
            List<string> lShown = Dialogs(() =>
            {
                lGallery = new FormPhotoGalery(Program.FormMain);
                lGallery.LoadPhotogaleryImages();
            });

            // Two messages are expected in order. First comes the question with count 1 and the
            // day limit, then the result with 1 of 1 deleted.
            Assert.Equal(new[] {
                string.Format(ASUtils.GetResourceStringWithCR(Resource.MessageBox_OlderPhotosInPhotoGallery), 1, Program.Settings.PhotosDaysBack),
                string.Format(Resource.MessageBox_OlderPhotosDeletedFromPhotoGalerySuccessful, 1, 1) }, lShown);
            Assert.False(File.Exists(lOld));
            Assert.True(File.Exists(lNew));
            mClient.Run(() =>
            {
                List<string> lListed = lGallery.Photos.Select(p => ((FileInfo)p.Tag).FullName).ToList();
                Assert.Contains(lNew, lListed);
                Assert.DoesNotContain(lOld, lListed);
                // The status bar count must equal the number of boxes this newly loaded gallery
                // lists.
                Assert.Equal(lListed.Count.ToString(), Program.FormMain.toolStripStatusPhotogaleryCount.Text);
                // This form is a separate instance from Program.FormMain.FormPhotoGalery, so the
                // test disposes it itself.
                lGallery.Dispose();
            });
        }

        [Fact]
        public void Gallery_SelectAllNoneAndDelete_RemovesTheSelectedFiles()
        {
            List<string> lFiles = AddToGallery(2);

            mClient.Run(() =>
            {
                // Select all must select every box and unselect must empty the list. Then only
                // this test's two files are selected.
                Click(Gallery, "contextMenuItemSelectAll");
                Assert.Equal(Gallery.Photos.Count, Selected(Gallery).Count);
                Click(Gallery, "contextMenuItemUnselectAll");
                Assert.Empty(Selected(Gallery));
                SelectInGallery(lFiles);
            });
            // Deleting asks for confirmation, so it runs inside Dialogs, where the answer is Yes.
            Dialogs(() => Click(Gallery, "contextMenuItemDeleteSelected"));

            Assert.DoesNotContain(lFiles, File.Exists);
            mClient.Run(() => Assert.DoesNotContain(Gallery.Photos, p => lFiles.Contains(((FileInfo)p.Tag).FullName)));
        }

        [Fact]
        public void Gallery_DoubleClick_ZoomsThePhoto()
        {
            string lFile = AddToGallery(1)[0];
            FormZoomPhoto lZoom = null;
            Size lShownSize = Size.Empty;

            // The zoom window is handled by the timer, which only looks at modal forms. aOther
            // records the photo control's size and closes the window so the handler call can
            // return.
            Dialogs(() => Call(Gallery, "PictureBox_MouseDoubleClick", GalleryBox(lFile), LeftClick()),
                aOther: f => { lZoom = (FormZoomPhoto)f; lShownSize = lZoom.Photo.Size; f.Close(); });

            Assert.Equal(lFile, lZoom.FileFullName);
            Assert.Equal(new Size(640, 480), lShownSize);
        }

        #endregion

        #region vehicle card photos

        [Fact]
        public void Card_DropGalleryPhotos_CopiesAndThumbnailsAndInsertsThem()
        {
            // NewVehicle comes first because the drop goes to the card's active advertisement.
            int lID = NewVehicle();
            List<string> lFiles = AddToGallery(2);

            // A drop within the limit must show no message box.
            Assert.Empty(DropOnCard(lFiles));

            mClient.Run(() =>
            {
                List<Photo> lPhotos = CardPhotos().Cast<Photo>().ToList();
                // Each copy is named A_<vehicle ID>_<gallery file name> and kept in drop order.
                // For example, vehicle 12 and Photo_1234567890123.jpg give
                // A_12_Photo_1234567890123.jpg.
                Assert.Equal(lFiles.Select(f => string.Format("A_{0}_{1}", lID, Path.GetFileName(f))), lPhotos.Select(p => p.FileName));
                foreach (Photo lPhoto in lPhotos)
                {
                    // The full copy must match the gallery file byte for byte. The small file must
                    // be a 96x72 thumbnail.
                    Assert.Equal(File.ReadAllBytes(lFiles[lPhotos.IndexOf(lPhoto)]), File.ReadAllBytes(lPhoto.FullFileName));
                    using (Image lSmall = Image.FromFile(lPhoto.SmallFullFileName))
                        Assert.Equal(new Size(96, 72), lSmall.Size);
                }
                // The first photo is the main one: shown larger.
                Assert.True(CardBoxes()[0].Width > CardBoxes()[1].Width);
            });
            // Rows come back ordered by ORD and then ID, so this checks that the database order
            // matches the panel's order.
            Assert.Equal(CardPhotosInDatabase(lID).Select(p => p.Key), CardPhotosOnScreen().Select(p => p.FileName));
        }

        [Fact]
        public void Card_DropOverThePhotoLimit_InsertsUpToTheLimitAndWarns()
        {
            // This sets up a card one short of the 150-photo limit, so only one of the two dropped
            // photos fits.
            int lID = NewVehicle();
            List<string> lFiles = AddToGallery(2);
            mClient.Run(() =>
            {
                // The loop adds 149 placeholder photos with no file name to the advertisement.
                // Only the advertisement's list changes, not the database.
                for (int i = 0; i < 149; i++)
                    Program.FormMain.FormVehicles.ActiveAdvertisement.Photos.Add(new Photo());
            });

            List<string> lShown = DropOnCard(lFiles);

            // The single warning names the limit 150, and exactly one row is written to the
            // database.
            Assert.Equal(new[] { string.Format(ASUtils.GetResourceStringWithCR(Resource.MessageBox_MaximumPhotosOnVehicleCardLimit), 150) }, lShown);
            Assert.Single(CardPhotosInDatabase(lID));
            mClient.Run(() =>
            {
                Assert.Equal(150, CardPhotos().Count);
                // The placeholders are found by their null FileName and taken out of the shared
                // advertisement again.
                foreach (Photo lDummy in CardPhotos().Cast<Photo>().Where(p => p.FileName == null).ToList())
                    CardPhotos().Remove(lDummy);
            });
        }

        [Fact]
        public void Card_SetMainPhotoAndMoveUpOrDown_FollowTheOrderRules()
        {
            int lID = NewVehicle();
            DropOnCard(AddToGallery(4));
            // Names are captured in panel order before any change. The indexes below refer to this
            // order, A,B,C,D.
            string[] lNames = mClient.Run(() => CardPhotosOnScreen().Select(p => p.FileName).ToArray());

            // The third photo becomes the main one; the old main one follows it.
            mClient.Run(() =>
            {
                // The set-main handler acts on the box stored in mNewMainPhoto, so the test sets
                // that field to the third box first.
                Set(Card, "mNewMainPhoto", CardBoxes()[2]);
                Call(Card, "contextMenuItemSetMainPhoto_MouseDown", null, LeftClick());
            });
            // A,B,C,D becomes C,A,B,D: the new main photo goes first and the others keep their
            // order.
            Assert.Equal(new[] { lNames[2], lNames[0], lNames[1], lNames[3] }, mClient.Run(() => CardPhotosOnScreen().Select(p => p.FileName).ToArray()));
            Assert.Equal(new[] { lNames[2], lNames[0] }, CardPhotosInDatabase(lID).Take(2).Select(p => p.Key));

            // Nothing moves above the first photo after the main one, or below the last one.
            Assert.Equal(new[] { Resource.MessageBox_FirstPhotoCantBeMoveUp }, Move(1, "contextMenuItemMoveUp"));
            // In C,A,B,D, index 1 (A) is the first after the main photo and index 3 (D) is the
            // last, so both moves are refused with a message.
            Assert.Equal(new[] { Resource.MessageBox_LastPhotoCantBeMoveDown }, Move(3, "contextMenuItemMoveDown"));
            // Index 2 (B) moves up, giving C,B,A,D. Then index 2 (A) moves down, giving C,B,D,A,
            // which is lExpected.
            Assert.Empty(Move(2, "contextMenuItemMoveUp"));
            Assert.Empty(Move(2, "contextMenuItemMoveDown"));

            string[] lExpected = { lNames[2], lNames[1], lNames[3], lNames[0] };
            Assert.Equal(lExpected, mClient.Run(() => CardPhotosOnScreen().Select(p => p.FileName).ToArray()));
            Assert.Equal(lExpected, CardPhotosInDatabase(lID).Select(p => p.Key));
            // ORD is rewritten densely from 0, not just reordered.
            Assert.Equal(new[] { 0, 1, 2, 3 }, CardPhotosInDatabase(lID).Select(p => p.Value));
        }

        [Fact]
        public void Card_SelectAllNoneAndDelete_RemovesTheRowsAndFiles()
        {
            int lID = NewVehicle();
            DropOnCard(AddToGallery(3));
            // The photos are captured before deletion so their file paths can still be checked
            // afterwards.
            List<Photo> lPhotos = mClient.Run(() => CardPhotosOnScreen());

            mClient.Run(() =>
            {
                // The main photo takes no part in the selection.
                Click(Card, "contextMenuItemSelectAll");
                // Select all yields every box after the first, in panel order.
                Assert.Equal(CardBoxes().Skip(1), Selected(Card));
                Click(Card, "contextMenuItemUnselectAll");
                Assert.Empty(Selected(Card));
                // A click with mCtrl off selects the third box alone.
                Call(Card, "PictureBox_MouseClick", CardBoxes()[2], LeftClick());
            });
            Dialogs(() => Click(Card, "contextMenuItemDeleteSelected"));

            // The first two rows remain in order. The third photo's full file and thumbnail are
            // gone, while the other photos' files stay.
            Assert.Equal(new[] { lPhotos[0].FileName, lPhotos[1].FileName }, CardPhotosInDatabase(lID).Select(p => p.Key));
            Assert.False(File.Exists(lPhotos[2].FullFileName));
            Assert.False(File.Exists(lPhotos[2].SmallFullFileName));
            Assert.True(File.Exists(lPhotos[1].FullFileName));
            mClient.Run(() => Assert.Equal(2, CardBoxes().Count));
        }

        [Fact]
        public void Card_DoubleClick_ZoomsThePhoto()
        {
            NewVehicle();
            DropOnCard(AddToGallery(1));
            FormZoomPhoto lZoom = null;
            Size lShownSize = Size.Empty;

            Dialogs(() => Call(Card, "PictureBox_MouseDoubleClick", CardBoxes()[0], LeftClick()),
                aOther: f => { lZoom = (FormZoomPhoto)f; lShownSize = lZoom.Photo.Size; f.Close(); });

            Assert.Equal(mClient.Run(() => CardPhotosOnScreen()[0].FullFileName), lZoom.FileFullName);
            Assert.Equal(new Size(640, 480), lShownSize);
        }

        #endregion

        #region videos

        [Fact]
        public void Video_AddAnFlv_IsCopiedShownAndDeleted()
        {
            int lID = NewVehicle();
            string lSource = NewVideo("clip.flv");

            // The copy must equal the source byte for byte, and the vehicle must get one VIDEO
            // row. The card's player field must point at the copy.
            OpenFile(Card, "btnInsertVideo", "openFileDialogVideo", lSource);

            Video lVideo = mClient.Run(() => Program.FormMain.FormVehicles.ActiveAdvertisement.Videos.Cast<Video>().Single());
            Assert.Equal(File.ReadAllBytes(lSource), File.ReadAllBytes(lVideo.FullFileName));
            Assert.Equal(new[] { lVideo.FileName }, Query("SELECT FILENAME FROM VIDEO WHERE VEHICLE = @ID", lID));
            Assert.Equal(lVideo.FullFileName, mClient.Run(() => Flash().VideoFileName));

            // Deleting removes the file and the row, and sets the card's mFlash field back to
            // null.
            mClient.Run(() => Click(Card, "btnDeleteVideo"));

            Assert.False(File.Exists(lVideo.FullFileName));
            Assert.Empty(Query("SELECT FILENAME FROM VIDEO WHERE VEHICLE = @ID", lID));
            mClient.Run(() => Assert.Null(Field<object>(Card, "mFlash")));
        }

        [Fact]
        public void Video_AddAnotherFormat_IsConvertedToFlv()
        {
            int lID = NewVehicle();
            string lSource = NewVideo("clip.mp4");

            // Any other format goes through conversion, which reports a single success message.
            List<string> lShown = OpenFile(Card, "btnInsertVideo", "openFileDialogVideo", lSource);

            Assert.Equal(new[] { Resource.MessageBox_ConvertionFinishedSuccessful }, lShown);
            Video lVideo = mClient.Run(() => Program.FormMain.FormVehicles.ActiveAdvertisement.Videos.Cast<Video>().Single());
            Assert.EndsWith(".flv", lVideo.FileName);
            // An FLV file starts with the ASCII letters FLV, so the first three bytes show the
            // output really was converted.
            Assert.Equal("FLV", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(lVideo.FullFileName), 0, 3));
            Assert.Equal(new[] { lVideo.FileName }, Query("SELECT FILENAME FROM VIDEO WHERE VEHICLE = @ID", lID));
            // The video is removed again through the card's own button.
            mClient.Run(() => Click(Card, "btnDeleteVideo"));
        }

        #endregion

        #region helpers

        /// <summary>
        /// Both properties read the main form each time they are used, so they always reach its
        /// current child forms.
        /// </summary>
        private static FormPhotoGalery Gallery
        {
            get { return Program.FormMain.FormPhotoGalery; }
        }

        private static FormVehicleCard Card
        {
            get { return Program.FormMain.FormVehicles.FormVehicleCard; }
        }

        /// <summary>
        /// Draws a filled background and an ellipse so the picture is not blank, then saves it as
        /// JPEG in the test's folder.
        /// </summary>
        private string NewImage(string aName, int aWidth, int aHeight)
        {
            string lFile = Path.Combine(mDir, aName);
            using (Bitmap lBitmap = new Bitmap(aWidth, aHeight))
            using (Graphics lGraphics = Graphics.FromImage(lBitmap))
            {
                lGraphics.Clear(System.Drawing.Color.SteelBlue);
                lGraphics.FillEllipse(Brushes.Orange, aWidth / 4, aHeight / 4, aWidth / 2, aHeight / 2);
                lBitmap.Save(lFile, ImageFormat.Jpeg);
            }
            return lFile;
        }

        private string NewVideo(string aName)
        {
            string lFile = Path.Combine(mDir, aName);
            // The lavfi test source makes a one-second 160x120 clip at 10 frames per second.
            // ffmpeg picks the container from aName's extension, and -nostdin keeps it from
            // reading input.
            using (System.Diagnostics.Process lFfmpeg = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg",
                string.Format("-nostdin -loglevel error -f lavfi -i testsrc=duration=1:size=160x120:rate=10 \"{0}\"", lFile)) { UseShellExecute = false }))
            {
                lFfmpeg.WaitForExit();
            }
            // The exit code is not read. The file's existence is the only sign that ffmpeg worked.
            Assert.True(File.Exists(lFile));
            return lFile;
        }

        /// <summary>
        /// The card's photo and video files in the export folders (machine-wide: only the test's own go).
        /// </summary>
        private static string[] ExportFiles()
        {
            // Only names starting with A_, the prefix card photo copies get, are taken from both
            // export folders.
            return Directory.GetFiles(Program.ExportPhotosPath, "A_*").Concat(Directory.GetFiles(Program.ExportVideosPath, "A_*")).ToArray();
        }

        private static long UnixMilliseconds(DateTime aTime)
        {
            // Milliseconds since the Unix epoch in UTC; for example, one second after the epoch
            // gives 1000.
            return (long)(aTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        /// <summary>
        /// Adds new photos to the gallery the way its toolbar does; returns their files.
        /// </summary>
        private List<string> AddToGallery(int aCount)
        {
            // Each image is copied with CopyImageToPhotogaleryFolder, which returns the stored
            // path, and that path is then added to the gallery. Both calls run on the UI thread.
            List<string> lFiles = new List<string>();
            for (int i = 0; i < aCount; i++)
            {
                string lSource = NewImage(string.Format("g{0}.jpg", i), 800, 600);
                mClient.Run(() =>
                {
                    // The Image is disposed right after the copy, so the source file is not held
                    // open by Image.FromFile.
                    using (Image lImage = Image.FromFile(lSource))
                        lFiles.Add(Gallery.CopyImageToPhotogaleryFolder(lImage, lSource));
                    Gallery.AddImageToPhotogalery(lFiles[lFiles.Count - 1]);
                });
            }
            // The files are recorded here so that Dispose removes them.
            mGalleryFiles.AddRange(lFiles);
            return lFiles;
        }

        private static PictureBox GalleryBox(string aFile)
        {
            // Single throws if the file has no box, or more than one.
            return Gallery.Photos.Single(p => ((FileInfo)p.Tag).FullName == aFile);
        }

        private static void SelectInGallery(List<string> aFiles)
        {
            // With mCtrl true, the clicks add to the selection instead of replacing it; other
            // tests rely on every file ending up selected. The field is set back to false
            // afterwards.
            Set(Gallery, "mCtrl", true);
            foreach (string lFile in aFiles)
                Call(Gallery, "PictureBox_MouseClick", GalleryBox(lFile), LeftClick());
            Set(Gallery, "mCtrl", false);
        }

        /// <summary>
        /// Selects the photos in the gallery and drops them on the card's photo panel; returns the
        /// message boxes shown.
        /// </summary>
        private List<string> DropOnCard(List<string> aFiles)
        {
            return Dialogs(() =>
            {
                // The drop carries the gallery's own selection list as its data. The gallery
                // selection is then cleared so the next selection starts empty.
                SelectInGallery(aFiles);
                Control lPanel = Card.LayoutPanelPhotos;
                DataObject lData = new DataObject(Selected(Gallery));
                Call(Card, "LayoutPanelCarPhotos_DragDrop", lPanel, new DragEventArgs(lData, 0, 10, 10, DragDropEffects.Move, DragDropEffects.Move));
                Click(Gallery, "contextMenuItemUnselectAll");
            });
        }

        /// <summary>
        /// Adds a vehicle through the list's toolbar; it becomes the card's active advertisement.
        /// </summary>
        private int NewVehicle()
        {
            Dialogs(() =>
            {
                // Saving the previous vehicle writes dates in the user's language, as the client's UI thread has it.
                System.Threading.Thread.CurrentThread.CurrentCulture = Program.Settings.Language;
                ComboBox lKinds = Program.FormMain.FormVehicles.toolStripComboKind.ComboBox;
                // Picks the Car kind in the toolbar combo before the add. Single throws if that
                // kind is missing or listed twice.
                lKinds.SelectedItem = lKinds.Items.Cast<ComboBoxItem>().Single(i => i.Value == (int)MivaLia.SelraLin.KindCode.Car);
                Click(Program.FormMain.FormVehicles, "toolStripAddRecord");
            });
            // The new vehicle's ID is read from the card's active advertisement once the add has
            // finished.
            return mClient.Run(() => Program.FormMain.FormVehicles.ActiveAdvertisement.ID);
        }

        private static List<PictureBox> CardBoxes()
        {
            // Every control on the photo panel is taken as a PictureBox, in panel order, with
            // index 0 being the main photo.
            return Card.LayoutPanelPhotos.Controls.Cast<PictureBox>().ToList();
        }

        private static List<Photo> CardPhotosOnScreen()
        {
            return CardBoxes().Select(p => (Photo)p.Tag).ToList();
        }

        private static PhotoCollection CardPhotos()
        {
            return Program.FormMain.FormVehicles.ActiveAdvertisement.Photos;
        }

        private static List<KeyValuePair<string, int>> CardPhotosInDatabase(int aVehicle)
        {
            // Opens its own Firebird connection to the client's database, independent of the
            // client's connection.
            using (FbConnection lConnection = new FbConnection(Config.ECDBConnectionString))
            using (FbCommand lCommand = new FbCommand("SELECT FILENAME, ORD FROM PHOTO WHERE VEHICLE = @ID ORDER BY ORD, ID", lConnection))
            {
                lConnection.Open();
                lCommand.Parameters.AddWithValue("@ID", aVehicle);
                List<KeyValuePair<string, int>> lRows = new List<KeyValuePair<string, int>>();
                using (FbDataReader lReader = lCommand.ExecuteReader())
                    while (lReader.Read())
                        lRows.Add(new KeyValuePair<string, int>(lReader.GetString(0), lReader.GetInt32(1)));
                return lRows;
            }
        }

        private static string[] Query(string aSql, int aVehicle)
        {
            using (FbConnection lConnection = new FbConnection(Config.ECDBConnectionString))
            using (FbCommand lCommand = new FbCommand(aSql, lConnection))
            {
                lConnection.Open();
                lCommand.Parameters.AddWithValue("@ID", aVehicle);
                List<string> lRows = new List<string>();
                using (FbDataReader lReader = lCommand.ExecuteReader())
                    while (lReader.Read())
                        lRows.Add(lReader.GetString(0));
                return lRows.ToArray();
            }
        }

        /// <summary>
        /// Selects the card's photo at aIndex alone and clicks the move item; returns the message
        /// boxes shown.
        /// </summary>
        private List<string> Move(int aIndex, string aMenuItem)
        {
            return Dialogs(() =>
            {
                // The selection is cleared first so that the move acts on one photo only.
                Click(Card, "contextMenuItemUnselectAll");
                Call(Card, "PictureBox_MouseClick", CardBoxes()[aIndex], LeftClick());
                Click(Card, aMenuItem);
            });
        }

        private static AxShockwaveFlashObjects.AxShockwaveFlash Flash()
        {
            return Field<AxShockwaveFlashObjects.AxShockwaveFlash>(Card, "mFlash");
        }

        private static List<PictureBox> Selected(Form aForm)
        {
            // Returns the form's private selection list itself, not a copy.
            return Field<List<PictureBox>>(aForm, "mSelected");
        }

        private static MouseEventArgs LeftClick()
        {
            // A single left-button click at (5,5).
            return new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        }

        /// <summary>
        /// Clicks the button that opens the file dialog, browses to aFile's folder and opens aFile.
        /// </summary>
        private List<string> OpenFile(object aForm, string aButton, string aDialog, string aFile)
        {
            // The dialog starts in the file's folder, and Dialogs later types the full path in.
            mClient.Run(() => Field<FileDialog>(aForm, aDialog).InitialDirectory = Path.GetDirectoryName(aFile));
            return Dialogs(() => Click(aForm, aButton), aFile);
        }

        /// <summary>
        /// Runs aAction on the client's UI thread with the client's message boxes answered Yes (their
        /// texts returned); a file dialog gets aFile typed in and opened, a zoom window goes to aOther.
        /// </summary>
        private List<string> Dialogs(Action aAction, string aFile = null, Action<Form> aOther = null)
        {
            // Counting the fixture's recorded messages first lets only this call's messages be
            // returned.
            int lBefore = mClient.MessageBoxes.Count;
            // Every confirmation during the action is answered Yes. The finally block puts OK back
            // even if the action throws.
            mClient.MessageBoxAnswer = DialogResult.Yes;
            try
            {
                mClient.Run(() =>
                {
                    int lFileDialogTicks = 0;
                    // A Windows Forms timer ticks on the UI thread even inside the modal loop the
                    // action opens. That is how dialogs get answered while aAction is blocked in
                    // ShowDialog.
                    using (Timer lTimer = new Timer { Interval = 100 })
                    {
                        lTimer.Tick += delegate
                        {
                            // ToArray copies the modal forms because answering one closes it,
                            // which changes Application.OpenForms.
                            foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            {
                                // The file dialog is left to list its folder first: Mono's dialog hangs when
                                // closed while it is still making the thumbnails.
                                if (lForm.GetType().Name == "DialogForm" && aFile != null && ++lFileDialogTicks > 10)
                                {
                                    // This is reached on the 11th tick seen with the file dialog
                                    // open, about 1.1 s after it appeared.
                                    List<Control> lControls = AllControls(lForm);
                                    // The file name box is the one plain ComboBox in DropDown
                                    // style, and the button is found by its text Open. Single
                                    // throws if there are none or several.
                                    lControls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = aFile;
                                    lControls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                                }
                                else if (lForm is FormZoomPhoto && aOther != null)
                                {
                                    aOther(lForm);
                                }
                            }
                        };
                        lTimer.Start();
                        // The action runs after the timer starts and inside the same Run call, so
                        // the timer is live for every dialog it opens. The using block disposes
                        // the timer once the action returns.
                        aAction();
                    }
                });
            }
            finally
            {
                // OK is restored so that message boxes outside Dialogs get the default answer.
                mClient.MessageBoxAnswer = DialogResult.OK;
            }
            // Recorded as "caption: text".
            return mClient.MessageBoxes.Skip(lBefore).Select(m => m.Substring(m.IndexOf(": ") + 2)).ToList();
        }

        /// <summary>
        /// Depth-first search that lists each control followed by all its descendants, so controls
        /// nested in the dialog's panels are found.
        /// </summary>
        private static List<Control> AllControls(Control aParent)
        {
            List<Control> lAll = new List<Control>();
            foreach (Control lControl in aParent.Controls)
            {
                lAll.Add(lControl);
                lAll.AddRange(AllControls(lControl));
            }
            return lAll;
        }

        #endregion
    }
}
