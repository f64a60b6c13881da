/*
 * Shows the JPEG files of the photo gallery folder as clickable thumbnails in a dockable panel,
 * lets the user select them with the mouse, Shift and Ctrl, drag the selection, open one in a zoom
 * window and delete files from disk. Every thumbnail is a PictureBox whose Tag holds the FileInfo
 * of its file; mPhotos mirrors the panel's controls in the same order through the ControlAdded and
 * ControlRemoved handlers, and mSelected holds the current selection. Mouse handlers read the
 * modifier flags set by the key handlers, and deletion maps selected boxes back to panel indexes
 * through mPhotos, so that mirror must stay in step with the panel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

using WeifenLuo.WinFormsUI.Docking;

using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Properties;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Configuration;

namespace Alvilix.MivaLiaClient
{
    public partial class FormPhotoGalery : DockContent
    {
        #region member variables

        /// <summary>
        /// Drag cursor built in PictureBox_MouseMove and applied by LayoutPanel_GiveFeedback; it
        /// keeps its previous value when building a new one fails.
        /// </summary>
        private Cursor mCursor;


        /// <summary>
        /// Modifier flags set on KeyDown and cleared on KeyUp or LostFocus; PictureBox_MouseClick
        /// reads them to choose between replacing, extending or toggling the selection.
        /// </summary>
        private bool mShift;
        private bool mCtrl;

                
        /// <summary>
        /// Flexibilne komponenty z fotkami
        /// </summary>
        private List<PictureBox> mSelected = new List<PictureBox>();    // Oznaceny fotky
        /// <summary>
        /// Kept in the same order as LayoutPanel.Controls by the ControlAdded and ControlRemoved
        /// handlers, so an index into this list is also an index into the panel.
        /// </summary>
        private List<PictureBox> mPhotos = new List<PictureBox>();      // Vsechny fotky

        /// <summary>
        /// Scroll positions handed by reference to ASUtils.UserMouseWheel; mVPos is also updated
        /// from the scrollbar in LayoutPanel_Scroll.
        /// </summary>
        private int mWheelVPos = 0;
        private int mVPos = 0;

        /// <summary>
        /// Owner form whose status bar label shows the current thumbnail count.
        /// </summary>
        private FormMain mFormMain;

        /// <summary>
        /// Frees the GDI bitmap handle created by Bitmap.GetHbitmap when the drag cursor is built.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion

        #region object initialize / finalize

        /// <summary>
        /// InitializeComponent has to run first because it creates flowLayoutGalery, which
        /// ApplyColorTheme and LayoutPanel use; the ControlAdded and ControlRemoved subscriptions
        /// keep mPhotos in step with the panel from here on.
        /// </summary>
        public FormPhotoGalery(FormMain aFormMain)
        {
            InitializeComponent();

            ApplyColorTheme();
            mFormMain = aFormMain;
            this.GiveFeedback += new GiveFeedbackEventHandler(LayoutPanel_GiveFeedback);

            this.LostFocus += new EventHandler(FormPhotoGalery_LostFocus);
            LayoutPanel.ControlAdded += new ControlEventHandler(LayoutPanel_ControlAdded);
            LayoutPanel.ControlRemoved += new ControlEventHandler(LayoutPanel_ControlRemoved);

            LayoutPanel.VerticalScroll.SmallChange = Const.ScrollSpeed;  
        }

        
        #endregion

        #region private methods

        /// <summary>
        /// Forwards the wheel delta to ASUtils.UserMouseWheel together with the stored positions,
        /// so wheel scrolling starts from the last position, including one set by dragging the
        /// scrollbar.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            ASUtils.UserMouseWheel(flowLayoutGalery, e.Delta, ref mVPos, ref mWheelVPos, Const.WHEEL_DELTA);
        }
        /// <summary>
        /// Delete only acts when at least one photo is selected; DeletePhotos still asks for
        /// confirmation.
        /// </summary>
        private void FormPhotoGalery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                mShift = true;
            }
            if (e.Control)
            {
                mCtrl = true;
            }
            if (e.KeyCode == Keys.Delete && mSelected.Count > 0)
            {
                DeletePhotos();
            }
        }

        /// <summary>
        /// Clears both modifiers because a key released while another window has focus never raises
        /// KeyUp here, which would otherwise leave Shift or Ctrl stuck on.
        /// </summary>
        void FormPhotoGalery_LostFocus(object sender, EventArgs e)
        {
            mCtrl = mShift = false;
        }
        /// <summary>
        /// Checks KeyCode rather than e.Shift and e.Control because on release the modifier state
        /// no longer includes the key just let go.
        /// </summary>
        private void FormPhotoGalery_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                mShift = false;
            }
            if (e.KeyCode == Keys.ControlKey)
            {
                mCtrl = false;
            }
        }

        /// <summary>
        /// Naplni flexibilni galerii nactenyma obrazkama
        /// </summary>
        public void LoadPhotogaleryImages()
        {
            // totalPhotosSize and oldFilesList collect the photos older than the configured number
            // of days while the folder is read.
            long totalPhotosSize = 0;
            List<string> oldFilesList = new List<string>();

            using (BusyBox bb = new BusyBox(Program.FormMain, Resource.BusyBoxState_ReadingPhotos, ColorTheme.Theme.BusyBoxColor))
            {
                // Only .jpg files are loaded; every one becomes a thumbnail, including the old
                // ones, which are removed later only if the user agrees.
                foreach (var item in Directory.GetFiles(Program.PhotogaleryPath))
                {
                    FileInfo info = new FileInfo(item);

                    if (info.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase))
                    {
                        // The name must have the form Photo_<number>.jpg: the number between the
                        // six-character prefix and the four-character extension is read as
                        // milliseconds after 1 January 1970. For Photo_1000.jpg, length 14,
                        // Substring(6, 4) gives "1000", which is one second after that instant. A
                        // name of another shape makes Substring or Convert.ToInt64 throw.
                        long result = Convert.ToInt64(info.Name.Substring("Photo_".Length, info.Name.Length - "Photo_".Length - 4));
                        DateTime dt = new DateTime(1970, 1, 1).AddMilliseconds(result);

                        // With PhotosDaysBack at 30, a photo counts as old once its timestamp plus
                        // 30 days lies before now.
                        if (dt.AddDays((double)Program.Settings.PhotosDaysBack) < DateTime.Now)
                        {
                            totalPhotosSize += info.Length;
                            oldFilesList.Add(info.FullName);
                        }
                        AddImageToPhotogalery(item);
                    }
                }
            }


            // The question is asked only when the setting allows it and at least one old photo was
            // found.
            if (Program.Settings.ShowOldPhotosDialog)
            {
                if (oldFilesList.Count > 0)
                {
                    DialogResult res = MessageBox.Show(
                        String.Format(ASUtils.GetResourceStringWithCR(Resource.MessageBox_OlderPhotosInPhotoGallery),
                        oldFilesList.Count,
                        Program.Settings.PhotosDaysBack),
                        Resource.WindowCaption_Question,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        int count = 0;

                        foreach (var item in oldFilesList)
                        {
                            // Looks up the thumbnail whose Tag, as a string, matches the old
                            // file's path ignoring case; the thumbnail is taken off the panel
                            // before the file delete is attempted.
                            foreach (Control ctrl in LayoutPanel.Controls)
                            {
                                if ((ctrl as PictureBox).Tag.ToString().Equals(item, StringComparison.OrdinalIgnoreCase))
                                {
                                    LayoutPanel.Controls.Remove(ctrl);
                                    try
                                    {
                                        File.Delete(item);
                                        // count only grows on a successful delete, so the final
                                        // message can report how many of the old files were
                                        // actually removed.
                                        count++;
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.LogMessage("Error during deleting old photo!", LogTraceListener.DetailLevels.Medium);
                                        Program.LogException(ex);
                                        MessageBox.Show(String.Format(Resource.MessageBox_FileDeletingUnexpectedError, item));
                                        continue;
                                    }
                                }
                            }
                        }
                        // Refreshes the status bar count after the removals.
                        mFormMain.toolStripStatusPhotogaleryCount.Text = LayoutPanel.Controls.Count.ToString();
                        MessageBox.Show(string.Format(Resource.MessageBox_OlderPhotosDeletedFromPhotoGalerySuccessful, count, oldFilesList.Count));
                    }
                }
            }
        }

        /// <summary>
        /// Vytvori zmenseny obrazek od originalu
        /// </summary>
        /// <param name="aOriginalImage">orig. obrazek</param>
        /// <returns>nazev souboru</returns>
        public string CopyImageToPhotogaleryFolder(Image aOriginalImage, string aFileName)
        {
            // The configured photo size is treated as landscape; for a portrait original, width
            // and height are swapped below.
            int width = Alvilix.MivaLiaClient.Configuration.Config.SectionParameterSettings.Client.CompressedPhotoWidth;
            int height = Alvilix.MivaLiaClient.Configuration.Config.SectionParameterSettings.Client.CompressedPhotoHeight;
            int compressionLevel = Alvilix.MivaLiaClient.Configuration.Config.SectionParameterSettings.Client.CompressionLevel;

            Size imageSize = new Size(width, height);
            if (aOriginalImage.Height > aOriginalImage.Width)
            {
                imageSize.Width = height;
                imageSize.Height = width;
            }

            // The Photo_<number>.jpg name is the form LoadPhotogaleryImages parses back into an
            // age, so the prefix and extension must stay as they are.
            string imageFileFullName = Path.Combine(Program.PhotogaleryPath, String.Format("{0}{1}.jpg", "Photo_",ASUtils.ToUnixTime(DateTime.Now)));
            // The pixels are read again from aFileName, while aOriginalImage only decides the
            // orientation; the image returned by ResizeImage is disposed at once and only the new
            // path is returned.
            using (Image lOriginalImage = Image.FromFile(aFileName))
                ASUtils.ResizeImage(lOriginalImage, imageSize, compressionLevel, ImageFormat.Jpeg, imageFileFullName).Dispose();

            return imageFileFullName;
        }

        /// <summary>
        /// Prida obrazek
        /// </summary>
        /// <param name="aImageFileFullName"></param>
        public void AddImageToPhotogalery(string aImageFileFullName)
        {
            // Thumbnail size is taken as landscape and swapped for a portrait image, so a W by H
            // setting gives H by W for a tall photo.
            int slikaX = Const.PhotogaleryImageSize.Width;
            int slikaY = Const.PhotogaleryImageSize.Height;

            PictureBox pbImage = new PictureBox();
            Image lImageTemp = Image.FromFile(aImageFileFullName);

            if (lImageTemp.Height > lImageTemp.Width)
            {
                slikaX = Const.PhotogaleryImageSize.Height;
                slikaY = Const.PhotogaleryImageSize.Width;
            }

            // Image.FromFile keeps the file open until the image is disposed, so the full image is
            // released right after the thumbnail is made; otherwise File.Delete on this photo
            // could fail later.
            pbImage.Image = lImageTemp.GetThumbnailImage(slikaX, slikaY, null, new IntPtr());
            lImageTemp.Dispose();

            pbImage.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
            pbImage.Padding = new System.Windows.Forms.Padding(2);
            pbImage.SizeMode = PictureBoxSizeMode.AutoSize;
            pbImage.BorderStyle = BorderStyle.None;
            pbImage.MouseDown += new MouseEventHandler(PictureBox_MouseDown);
            pbImage.MouseEnter += new EventHandler(PictureBox_MouseEnter);
            pbImage.MouseLeave += new EventHandler(PictureBox_MouseLeave);
            pbImage.MouseDoubleClick += new MouseEventHandler(PictureBox_MouseDoubleClick);
            // The FileInfo in Tag is what double-click, DeletePhotos and the old-photo cleanup use
            // to find the file behind a thumbnail.
            pbImage.Tag = new FileInfo(aImageFileFullName);
            toolTip.SetToolTip(pbImage, Resource.ToolTip_ShowPhotoDetail);
            // Adding the box raises ControlAdded, which appends it to mPhotos, keeping both lists
            // in the same order.
            LayoutPanel.Controls.Add(pbImage);
            mFormMain.toolStripStatusPhotogaleryCount.Text = LayoutPanel.Controls.Count.ToString();

            // Lets the form repaint between images, so thumbnails appear one by one while a folder
            // is loaded inside the busy box.
            Application.DoEvents();
        }

        /// <summary>
        /// Pripravi kurzor a zahaji drag oznacenych fotek
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (mSelected.Count > 0)
                {
                    // Major version 5 with minor 0 is Windows 2000; there the cursor comes from a
                    // file, and if it can't be loaded mCursor keeps whatever it held before.
                    if ((Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor < 1)) // pro Windows 2000
                    {
                        try
                        {
                            IntPtr hCursor = Alvilix.Common.Win32.LoadCursorFromFile("CarCursor.cur");
                            mCursor = new Cursor(hCursor);
                        }
                        catch (Exception ex)
                        {
                            Program.LogException(ex);
                            Program.LogMessage("CarCursor.cur file probably not found!", LogTraceListener.DetailLevels.Medium);
                        }
                    }
                    else
                    {
                        // Stacks up to Const.CursorMaxPhoto selected thumbnails, each shifted
                        // diagonally by CursorPhotoPadding. With three selected and a padding of
                        // 10, images are drawn at offsets 0, 10 and 20 and the bitmap is 30 pixels
                        // wider and taller than the first selected box.
                        int photosCount = Math.Min(Const.CursorMaxPhoto, mSelected.Count);
                        PictureBox firstPhoto = mSelected[0];
                        Bitmap temp = new Bitmap(firstPhoto.Width + photosCount * Const.CursorPhotoPadding, firstPhoto.Height + photosCount * Const.CursorPhotoPadding);
                        Graphics g = Graphics.FromImage(temp);
                        for (int i = 0; i < photosCount; i++)
                        {
                            g.DrawImage(mSelected[i].Image, new Rectangle(new Point(i * Const.CursorPhotoPadding, i * Const.CursorPhotoPadding), new Size(mSelected[i].Image.Width, mSelected[i].Image.Height)));
                        }
                        // A white fill with alpha 200 over the whole bitmap fades the stack so the
                        // cursor looks pale.
                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(200, Color.White)))
                        {
                            g.FillRectangle(sb, new Rectangle(0, 0, temp.Width, temp.Height));
                        }
                        g.Dispose();

                        // Round trip through a GDI bitmap handle; MakeTransparent without an
                        // argument uses the bitmap's bottom-left pixel colour as the transparent
                        // colour.
                        IntPtr hBitmap = temp.GetHbitmap();
                        temp.Dispose();
                        temp = Image.FromHbitmap(hBitmap);
                        temp.MakeTransparent();
                        // The cursor hotspot sits 3 px in from the top-left corner. The bitmap
                        // handle is freed through gdi32 and the cursor built through user32, which
                        // exist only on Windows; elsewhere, as for a missing CarCursor.cur above,
                        // the drag goes on without it.
                        try
                        {
                            DeleteObject(hBitmap);
                            mCursor = ASUtils.CreateCursor(temp, 3, 3);
                        }
                        catch (Exception ex)
                        {
                            Program.LogException(ex);
                        }
                        temp.Dispose();
                    }
                    // The drag starts only when the pressed photo belongs to the selection;
                    // DoDragDrop passes the live mSelected list and does not return until the drop
                    // ends.
                    int index = mSelected.IndexOf((PictureBox)sender);
                    if (index >= 0)
                    {
                        DoDragDrop(mSelected, DragDropEffects.Move);
                    }
                }
            }
            ((PictureBox)sender).MouseMove -= new MouseEventHandler(PictureBox_MouseMove);
        }

        /// <summary>
        /// Event pri double clicku na fotce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Opens the zoom window modally on the full-size file named in the thumbnail's
                // Tag.
                FormZoomPhoto zoomPhoto = new FormZoomPhoto(((FileInfo)((PictureBox)sender).Tag).FullName);
                zoomPhoto.ShowDialog(Program.FormMain);
            }
        }

        /// <summary>
        /// On an unselected photo, no modifier replaces the selection with it, Shift extends the
        /// selection to it and Ctrl adds it. On a selected photo, no modifier clears the whole
        /// selection, while Shift or Ctrl removes just that photo.
        /// </summary>
        private void PictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            int index = mPhotos.IndexOf(pb);
            if (e.Button == MouseButtons.Left)
            {
                if (mSelected.IndexOf(pb) < 0) // neni oznaceny
                {
                    // Resets the colour of each previously selected box before clearing the list,
                    // since the colour is the only visible mark of selection.
                    if (!mShift && !mCtrl)
                    {
                        foreach (PictureBox pbImage in mSelected)
                        {
                            pbImage.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
                        }
                        mSelected.Clear();
                    }
                    if (mShift)
                    {
                        // With Shift the photo is not added directly; SelectWithShift adds it as
                        // part of the range.
                        SelectWithShift(mPhotos, index);
                    }
                    else
                    {
                        mSelected.Add(pb);
                        pb.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
                    }
                }
                else // oznaceny -> odznaci
                {
                    if (!mShift && !mCtrl)
                    {
                        foreach (PictureBox pbImage in mSelected)
                        {
                            pbImage.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
                        }
                        mSelected.Clear();
                    }
                    else
                    {
                        mSelected.Remove(pb);
                        pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
                    }
                }
            }
        }

        /// <summary>
        /// Mouse leave fotky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            if (mSelected.IndexOf(pb) < 0) //neni v kolekci tak udericiuje svou barvu
            {
                pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
            }
        }

        /// <summary>
        /// MouseOver fotky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            if (mSelected.IndexOf(pb) < 0)
            {
                pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackgroundMouseOver;
            }
        }

        /// <summary>
        /// Mouse-Up event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox_MouseClick(sender, e);
            }
        }
        /// <summary>
        /// Mouse down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (mSelected.IndexOf(pb) < 0)
                {
                    PictureBox_MouseClick(sender, e);
                }

                // Arms PictureBox_MouseMove for this press; that handler removes itself after its
                // first call.
                pb.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
            }
        }

        /// <summary>
        /// Nastartuje barvy
        /// </summary>
        private void ApplyColorTheme()
        {
            ColorTheme.SetControlBackColor(flowLayoutGalery);
        }

        /// <summary>
        /// Smaze fotky
        /// </summary>
        private void DeletePhotos()
        {
            if (MessageBox.Show(string.Format("{0}", Resource.MessageBox_DoYouReallyWantDeleteFiles.Replace("{0}", mSelected.Count.ToString())), Resource.WindowCaption_Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (BusyBox bb = new BusyBox(this, Resource.BusyBoxState_DeletingPhotos, ColorTheme.Theme.BusyBoxColor))
                {
                    for (int i = 0; i < mSelected.Count; i++)
                    {
                        // The panel index is found through mPhotos, which relies on mPhotos
                        // matching the panel order; RemoveAt raises ControlRemoved, which drops
                        // the box from mPhotos, so the lookup for the next selected photo still
                        // matches the panel.
                        int index = mPhotos.IndexOf(mSelected[i]);
                        string fileName = ((FileInfo)mPhotos[index].Tag).FullName;
                        try
                        {
                            // The thumbnail is removed only after its file is deleted; an
                            // IOException leaves the thumbnail in place and reports the file.
                            File.Delete(fileName);
                            LayoutPanel.Controls.RemoveAt(index);
                            mFormMain.toolStripStatusPhotogaleryCount.Text = LayoutPanel.Controls.Count.ToString();
                        }
                        catch (System.IO.IOException exc)
                        {
                            Program.LogException(exc);
                            MessageBox.Show(Alvilix.Common.ASUtils.GetResourceStringWithCR(string.Format(Resource.MessageBox_FileDeletingUnexpectedError, fileName)),
                                Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // The selection is cleared after the loop, whether or not every delete
                    // succeeded.
                    mSelected.Clear();
                }
            }
        }

        /// <summary>
        /// Oznaci fotky mezi prvnim skutecne oznacenym obrazkem a novym oznacenym obrazkem.
        /// </summary>
        /// <param name="aPhotos">pole vsech obrazku</param>
        /// <param name="index">aktualni index</param>
        private void SelectWithShift(List<PictureBox> aPhotos, int index)
        {
            int i;
            if (mSelected.Count == 1)
            {
                for (i = Math.Min(index, aPhotos.IndexOf(mSelected[0])); i <= Math.Max(index, aPhotos.IndexOf(mSelected[0])); i++)
                {
                    if (mSelected.IndexOf(aPhotos[i]) < 0)
                    {
                        mSelected.Add(aPhotos[i]);
                    }
                    aPhotos[i].BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
                }
            }
            else
            {
                // With several selected, the lowest and highest selected positions are found
                // first. minIndex starts at aPhotos.Count, so with an empty selection the loop
                // below does not run and nothing is selected.
                int minIndex = aPhotos.Count;
                int maxIndex = 0;
                for (i = 0; i < mSelected.Count; i++)
                {
                    int iIndex = aPhotos.IndexOf(mSelected[i]);
                    if ((iIndex) > maxIndex)
                    {
                        maxIndex = iIndex;
                    }
                    if (iIndex < minIndex)
                    {
                        minIndex = iIndex;
                    }
                }
                // Clicking before the highest selected photo selects from the click up to that
                // photo; otherwise from the lowest selected photo up to the click. With 1 and 4
                // selected, a click on 7 selects 1 to 7 and a click on 0 selects 0 to 4.
                if (maxIndex > index)
                {
                    for (i = index; i < maxIndex; i++)
                    {
                        if (mSelected.IndexOf(aPhotos[i]) < 0)
                        {
                            mSelected.Add(aPhotos[i]);
                        }
                        aPhotos[i].BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
                    }
                }
                else
                {
                    for (i = minIndex; i <= index; i++)
                    {
                        if (mSelected.IndexOf(aPhotos[i]) < 0)
                        {
                            mSelected.Add(aPhotos[i]);
                        }
                        aPhotos[i].BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
                    }
                }
            }
        }

        /// <summary>
        /// Odznaci vsechny fotky
        /// </summary>
        private void UnselectAllPhotos()
        {
            foreach (PictureBox pbImage in mSelected)
            {
                pbImage.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
            }
            mSelected.Clear();
        }

        /// <summary>
        /// Oznaci vsechny obrazky
        /// </summary>
        private void SelectAllPhotos()
        {
            mSelected.Clear();
            foreach (PictureBox pbImage in LayoutPanel.Controls)
            {
                pbImage.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
                mSelected.Add(pbImage);
            }
        }

        /// <summary>
        /// Event pri odebrani obrazku z pole
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            mPhotos.Remove((PictureBox)e.Control);
        }

        /// <summary>
        /// Event pri pridani obrazku do pole
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            mPhotos.Add((PictureBox)e.Control);
        }

        /// <summary>
        /// Event scrollovani panelu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                mVPos = e.NewValue;
            }
        }

        /// <summary>
        /// Replaces the default drag cursors with the one built in PictureBox_MouseMove.
        /// </summary>
        private void LayoutPanel_GiveFeedback(object o, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            Cursor.Current = mCursor;
        }

        /// <summary>
        /// Takes focus when the pointer enters the panel, so key events for Delete, Shift and Ctrl
        /// and wheel events reach this form without a click first.
        /// </summary>
        private void flowLayoutGalery_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Vraci flowLayoutPanel
        /// </summary>
        public FlowLayoutPanel LayoutPanel
        {
            get { return flowLayoutGalery; }
        }

        /// <summary>
        /// Returns the live list, not a copy; adding or removing items through it would break the
        /// order it shares with the panel.
        /// </summary>
        public List<PictureBox> Photos
        {
            get { return mPhotos; }
        }

        #endregion

        #region contextMenu event handlers

        /// <summary>
        /// Select All is disabled when every photo is already selected, which also holds for an
        /// empty panel with nothing selected; Unselect All and Delete need at least one selected
        /// photo.
        /// </summary>
        private void contextMenuPhotos_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuItemSelectAll.Enabled = mSelected.Count == LayoutPanel.Controls.Count ? false : true;
            contextMenuItemUnselectAll.Enabled = mSelected.Count == 0 ? false : true;
            contextMenuItemDeleteSelected.Enabled = mSelected.Count > 0 ? true : false;
        }

        private void contextMenuItemDeleteSelected_Click(object sender, EventArgs e)
        {
            DeletePhotos();
        }

        private void contextMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            SelectAllPhotos();
        }

        private void contextMenuItemUnselectAll_Click(object sender, EventArgs e)
        {
            UnselectAllPhotos();
        }
        #endregion
    }
}
