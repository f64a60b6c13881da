/*
 * Drives the client's digital-camera download end to end: a folder of generated JPEG photos with a
 * DCIM tree acts as the camera, and a second folder acts as a USB disk. Each test points the
 * camera setting at its own folder, starts detection on the UI thread, and registers an Answer
 * handler. A Forms timer then clicks through the chooser, photos and download dialogs while the
 * test thread waits in WaitForDownload. Results are judged against baselines taken in the
 * constructor: gallery files and message boxes that existed before the test are ignored. Dispose
 * undoes the detection state and deletes the new gallery files and the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;
using Xunit;
using static Alvilix.Tests.Members;
using Timer = System.Windows.Forms.Timer;

namespace Alvilix.Tests
{
    /// <summary>
    /// Digital camera: a camera of the WIA stand-in (a folder of JPEG files named in
    /// MIVALIA_WIA_CAMERA_DIR) and a USB disk with a DCIM folder, which enters FormMain the way its
    /// device-arrival branch leaves it (Linux sends no WM_DEVICECHANGE). The camera dialogs are
    /// answered by a timer on the client's UI thread, the message boxes by the fixture.
    /// </summary>
    [Collection("Client")]
    public class CameraTests : IDisposable
    {
        /// <summary>
        /// The environment variable holds the camera folder that detection reads. A folder that
        /// does not exist gives the "not connected" state.
        /// </summary>
        private const string cCameraSetting = "MIVALIA_WIA_CAMERA_DIR";
        private readonly ClientFixture mClient;
        /// <summary>
        /// Unique per instance. xUnit builds a new instance for every test, so each test gets its
        /// own folder, which Dispose deletes recursively.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "alvilix-camera-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Full paths of the gallery photos before the test. Files outside this set are what the
        /// test added and what Dispose removes.
        /// </summary>
        private readonly HashSet<string> mGalleryBefore;
        /// <summary>
        /// Message box count before the test. Shown and WaitForDownload only look at boxes after
        /// this index.
        /// </summary>
        private readonly int mMessagesBefore;
        private Timer mTimer;
        /// <summary>
        /// Set on the UI thread by the timer's catch block and polled from the test thread by
        /// WaitForDownload.
        /// </summary>
        private Exception mTimerError;

        public CameraTests(ClientFixture aClient)
        {
            mClient = aClient;
            Directory.CreateDirectory(mDir);
            // The gallery and the fixture's message list belong to the UI thread, so both
            // baselines are read through Run.
            mGalleryBefore = mClient.Run(() => new HashSet<string>(GalleryFiles()));
            mMessagesBefore = mClient.Run(() => mClient.MessageBoxes.Count);
        }

        /// <summary>
        /// Stops the detection (the stand-in's watch timer), forgets the cameras and takes the
        /// downloaded photos out of the gallery.
        /// </summary>
        public void Dispose()
        {
            mClient.Run(() =>
            {
                // Null when the test never called Answer, as in the no-camera test.
                if (mTimer != null)
                    mTimer.Dispose();
                FormMain lMain = Program.FormMain;
                // Read as object and disposed only if it implements IDisposable. It is null when
                // no detection was started.
                IDisposable lManager = Field<object>(lMain, "mDeviceManager") as IDisposable;
                if (lManager != null)
                    lManager.Dispose();
                // Cleared so that the next test's StartDetection begins without a manager,
                // selected camera or USB camera.
                Set(lMain, "mDeviceManager", null);
                Set(lMain, "mSelectedDigitalCamera", null);
                Field<List<DigitalCamera>>(lMain, "mUSBCameras").Clear();
                // Materialised with ToList first, because the loop removes controls from the panel
                // while it runs.
                foreach (PictureBox lBox in Gallery.Photos.Where(p => !mGalleryBefore.Contains(((FileInfo)p.Tag).FullName)).ToList())
                {
                    Gallery.LayoutPanel.Controls.Remove(lBox);
                    File.Delete(((FileInfo)lBox.Tag).FullName);
                }
            });
            // Cleared after the UI work so the setting never outlives the folder it names, which
            // is deleted next.
            Environment.SetEnvironmentVariable(cCameraSetting, null);
            Directory.Delete(mDir, true);
        }

        [Fact]
        public void StandInCamera_DownloadAll_PutsThePhotosIntoTheGallery()
        {
            // Three photos, IMG_0001.JPG to IMG_0003.JPG, in a folder named PowerShot.
            Environment.SetEnvironmentVariable(cCameraSetting, NewCamera("PowerShot", 3));
            mClient.Run(() =>
            {
                StartDetection();
                // The status text is the "connected" resource followed by the camera folder's
                // name.
                Assert.Equal(Resource.Connected + " PowerShot", Field<ToolStripItem>(Program.FormMain, "toolStripCameraStatus").Text);
            });

            Answer(lForm =>
            {
                // The handler runs every 20 ms, so ReadAndOpen keeps it from acting before the
                // camera is read or after the dialog was answered.
                if (lForm is FormDigitalCameraPhotos && ReadAndOpen(lForm))
                {
                    Field<ToolStripMenuItem>(lForm, "contextMenuItemSelectAll").PerformClick();
                    Click(lForm, "btnDownload");
                }
            });
            // PerformClick opens the photos dialog modally. This Run call returns only after the
            // dialog closes, and the timer answers it meanwhile.
            mClient.Run(() => Field<ToolStripMenuItem>(Program.FormMain, "contextMenuItemDownloadPhotosFromDigitalCamera").PerformClick());
            WaitForDownload();

            Assert.Equal(new[] { Information(Resource.MessageBox_DownloadingFromDigitalCameraSuccessful) }, Shown());
            List<string> lNew = mClient.Run(() => NewGalleryFiles());
            Assert.Equal(3, lNew.Count);
            // Each stored photo is no longer 1600x1200 but has the compressed width and height
            // from the client section of the configuration.
            foreach (string lFile in lNew)
                using (Image lImage = Image.FromFile(lFile))
                    Assert.Equal(new Size(Config.SectionParameterSettings.Client.CompressedPhotoWidth, Config.SectionParameterSettings.Client.CompressedPhotoHeight), lImage.Size);
        }

        [Fact]
        public void UsbDisk_ChosenNextToTheStandInCamera_DownloadsTheSelectedPhoto()
        {
            Environment.SetEnvironmentVariable(cCameraSetting, NewCamera("PowerShot", 1));
            string lDisk = Path.Combine(mDir, "usbdisk");
            // DSC_0001 to DSC_0003, coloured red, lime and blue, under the disk's DCIM folder.
            NewPhotos(Path.Combine(lDisk, "DCIM", "100MEDIA"), "DSC_{0:D4}.jpg", 3);
            mClient.Run(StartDetection);

            List<string> lOffered = null;
            Answer(lForm =>
            {
                FormDigitalCameras lChooser = lForm as FormDigitalCameras;
                // Once btnOK is clicked the DialogResult leaves None, so the chooser is read and
                // answered on one tick only.
                if (lChooser != null && lChooser.DialogResult == DialogResult.None && lChooser.Visible)
                {
                    ListView lList = Field<ListView>(lChooser, "lvwCameras");
                    lOffered = lList.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                    // Single throws unless there is exactly one USB entry. The catch in Answer
                    // turns that into a test failure.
                    lList.Items.Cast<ListViewItem>().Single(i => ((DigitalCamera)i.Tag).Kind == DigitalCamera.CameraKind.USB).Selected = true;
                    Click(lChooser, "btnOK");
                }
                if (lForm is FormDigitalCameraPhotos && ReadAndOpen(lForm))
                {
                    // The photo tags' text ends with the file name. DSC_0002 is the second file,
                    // the lime one.
                    PictureBox lSecond = ((FormDigitalCameraPhotos)lForm).Photos.Single(p => p.Tag.ToString().EndsWith("DSC_0002.jpg"));
                    // OnMouseClick is called through reflection to select the photo as a left
                    // click at (5, 5) would.
                    Call(lSecond, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Click(lForm, "btnDownload");
                }
            });
            mClient.Run(() =>
            {
                // What FormMain.WndProc does when a USB disk arrives: the drive from the volume's
                // unit mask (bit 4: E), a camera made by the drive constructor with the disk's DCIM
                // folder, and the flag that timerCheckUSBCamera's next tick turns into a detection.
                string lDrive = (1 << 4).GetDriveFromMask();
                Field<List<DigitalCamera>>(Program.FormMain, "mUSBCameras").Add(
                    new DigitalCamera(Resource.AppMessage_USBRemovableDisk + " ", lDrive, Path.Combine(lDisk, "DCIM")));
                Set(Program.FormMain, "mUSBCameraConnected", true);
            });
            WaitForDownload();

            // The chooser lists the camera first, then the disk, named by the prefix and its drive
            // letter E.
            Assert.Equal(new[] { "PowerShot", Resource.AppMessage_USBRemovableDisk + " E" }, lOffered);
            Assert.Equal(new[] { Information(Resource.MessageBox_DownloadingFromDigitalCameraSuccessful) }, Shown());
            string lStored = Assert.Single(mClient.Run(() => NewGalleryFiles()));
            using (Bitmap lImage = new Bitmap(lStored))
                Assert.InRange(lImage.GetPixel(lImage.Width / 2, lImage.Height / 2).G, 150, 255);
        }

        [Fact]
        public void Download_Interrupted_KeepsThePhotosCopiedSoFar()
        {
            // Six photos leave room to interrupt the copy before it reaches the end.
            Environment.SetEnvironmentVariable(cCameraSetting, NewCamera("PowerShot", 6));
            mClient.Run(StartDetection);

            // Stays -1 until the download window is seen. After that it holds the count read on
            // the last tick before the window closed.
            int lDownloaded = -1;
            Answer(lForm =>
            {
                if (lForm is FormDigitalCameraPhotos && ReadAndOpen(lForm))
                {
                    Field<ToolStripMenuItem>(lForm, "contextMenuItemSelectAll").PerformClick();
                    Click(lForm, "btnDownload");
                }
                FormDigitalCameraDownload lDownload = lForm as FormDigitalCameraDownload;
                if (lDownload != null)
                {
                    lDownloaded = lDownload.DownloadedCount;
                    // Clicks only after one photo is copied and while the button is enabled, so
                    // the interrupt comes mid-download.
                    if (lDownloaded >= 1 && Field<Control>(lDownload, "btnInterrupt").Enabled)
                        Click(lDownload, "btnInterrupt");
                }
            });
            // Opens the camera's content directly on the selected camera instead of through the
            // main window's menu.
            mClient.Run(() => Program.FormMain.SelectedDigitalCamera.ShowContent());
            WaitForDownload();

            Assert.Equal(new[] { Information(Resource.MessageBox_DownloadingInterrupted) }, Shown());
            // At least one photo was copied and fewer than all six.
            Assert.InRange(lDownloaded, 1, 5);
            // The gallery keeps exactly the photos counted before the interrupt.
            Assert.Equal(lDownloaded, mClient.Run(() => NewGalleryFiles()).Count);
        }

        [Fact]
        public void NoCamera_ShowsNotConnected_AndDisablesTheCameraItems()
        {
            // A folder that is never created, so detection finds no camera.
            Environment.SetEnvironmentVariable(cCameraSetting, Path.Combine(mDir, "nothing-here"));
            mClient.Run(() =>
            {
                StartDetection();
                Assert.Equal(Resource.ToolTip_DigitalCameraNotConnected, Field<ToolStripItem>(Program.FormMain, "toolStripCameraStatus").Text);
                Assert.False(Field<ToolStripItem>(Program.FormMain, "contextMenuItemDownloadPhotosFromDigitalCamera").Enabled);
                Assert.False(Field<ToolStripItem>(Program.FormMain, "contextMenuItemSelectDigitalCamera").Enabled);
            });
        }

        #region helpers

        private static FormPhotoGalery Gallery
        {
            get { return Program.FormMain.FormPhotoGalery; }
        }

        /// <summary>
        /// What FormMain_Load does with automatic camera detection on: a WIA device manager, its
        /// events and the first detection.
        /// </summary>
        private static void StartDetection()
        {
            // The manager must be in the field before InitializeWiaHandler runs, since the handler
            // works with it.
            Set(Program.FormMain, "mDeviceManager", new WIA.DeviceManagerClass());
            Call(Program.FormMain, "InitializeWiaHandler");
        }

        /// <summary>A camera folder with a DCIM tree of aCount photos; returns the camera folder.</summary>
        private string NewCamera(string aName, int aCount)
        {
            // The folder name is the camera name the client shows, for example "PowerShot" in the
            // status text.
            string lCamera = Path.Combine(mDir, aName);
            NewPhotos(Path.Combine(lCamera, "DCIM", "100CANON"), "IMG_{0:D4}.JPG", aCount);
            return lCamera;
        }

        /// <summary>aCount photos 1600x1200, each a plain colour: red, green, blue, red, ...</summary>
        private static void NewPhotos(string aFolder, string aNamePattern, int aCount)
        {
            Directory.CreateDirectory(aFolder);
            // The colour index is (i - 1) % 3: i = 1 gives red, 2 lime, 3 blue, and 4 red again.
            Color[] lColors = { Color.Red, Color.Lime, Color.Blue };
            for (int i = 1; i <= aCount; i++)
            {
                using (Bitmap lBitmap = new Bitmap(1600, 1200))
                {
                    using (Graphics lGraphics = Graphics.FromImage(lBitmap))
                        lGraphics.Clear(lColors[(i - 1) % lColors.Length]);
                    lBitmap.Save(Path.Combine(aFolder, string.Format(aNamePattern, i)), ImageFormat.Jpeg);
                }
            }
        }

        private static IEnumerable<string> GalleryFiles()
        {
            return Gallery.Photos.Select(p => ((FileInfo)p.Tag).FullName);
        }

        private List<string> NewGalleryFiles()
        {
            return GalleryFiles().Where(f => !mGalleryBefore.Contains(f)).ToList();
        }

        /// <summary>True once the photos dialog has read the camera and is still open for a choice.</summary>
        private static bool ReadAndOpen(Form aForm)
        {
            // DialogResult None means the dialog is still open. An enabled btnDownload marks the
            // camera as read.
            return aForm.DialogResult == DialogResult.None && Field<Control>(aForm, "btnDownload").Enabled;
        }

        /// <summary>
        /// From now on a timer on the UI thread passes every open form to aHandler (the fixture
        /// answers the message boxes).
        /// </summary>
        private void Answer(Action<Form> aHandler)
        {
            mClient.Run(() =>
            {
                // Created inside Run so its ticks run on the UI thread, including inside the modal
                // loops of the client's dialogs.
                mTimer = new Timer { Interval = 20 };
                mTimer.Tick += delegate
                {
                    try
                    {
                        // Snapshot with ToArray, because the handler may close forms while the
                        // loop runs.
                        foreach (Form lForm in Application.OpenForms.Cast<Form>().ToArray())
                            aHandler(lForm);
                    }
                    catch (Exception ex)
                    {
                        // The test fails, and its dialogs are closed so that the client goes on.
                        mTimerError = ex;
                        // Stopped so the failure is recorded once. Cancelling the modal dialogs
                        // lets a blocked Run call on the test thread return.
                        mTimer.Stop();
                        foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            lForm.DialogResult = DialogResult.Cancel;
                    }
                };
                mTimer.Start();
            });
        }

        /// <summary>The message boxes shown since the test began, as "caption: text".</summary>
        private string[] Shown()
        {
            // Read on the UI thread, where the fixture fills the list.
            return mClient.Run(() => mClient.MessageBoxes.Skip(mMessagesBefore).ToArray());
        }

        private static string Information(string aText)
        {
            // The same "caption: text" form in which the fixture records message boxes.
            return Resource.WindowCaption_Information + ": " + aText;
        }

        /// <summary>Waits until the download window has shown its closing message and closed.</summary>
        private void WaitForDownload()
        {
            // A download gets 60 seconds before the test gives up.
            DateTime lEnd = DateTime.Now.AddSeconds(60);
            // Done when a new message box has appeared and no download window is open, checked on
            // the UI thread every 100 ms.
            while (!mClient.Run(() => mClient.MessageBoxes.Count > mMessagesBefore && !Application.OpenForms.OfType<FormDigitalCameraDownload>().Any()))
            {
                // The timer's error is checked first, so a failed dialog step is reported with its
                // cause rather than as a timeout.
                if (mTimerError != null)
                    throw new InvalidOperationException("Answering the dialogs failed: " + mTimerError.Message, mTimerError);
                if (DateTime.Now > lEnd)
                    throw new TimeoutException("The download did not finish; messages: " + string.Join(" | ", Shown()));
                Thread.Sleep(100);
            }
        }

        #endregion
    }
}
