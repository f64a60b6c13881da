/*
 * Event handlers for a vehicle advertisement card: equipment editing, video insertion and
 * deletion, and the photo strip with its selection, drag-and-drop import, context menu and
 * keyboard handling. The photo panel's first control (index 0) is the main photo, so selection,
 * moving and the menu's delete text all treat it apart from the rest. Selection lives in the
 * shared list mSelected, and the mShift and mCtrl flags are set by the panel's key events; click
 * handling reads those flags. Dropped photos are copied under Program.ExportPhotosPath, recorded
 * in the database and added both to the active advertisement's Photos and to the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using System.Data;
using Alvilix.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.MivaLiaClient.Properties;
using Alvilix.Controls;
using Alvilix.Controls.Vista;
using Alvilix.ECDatabase;
using System.Xml.Schema;


namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void btnEditEquipment_Click(object sender, EventArgs e)
        {
            // Each vehicle kind has its own pre-built equipment form; the chosen one is stored in
            // mFormEquipment before the dialog is shown.
            switch (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code)
            {
                case KindCode.Bus:
                    mFormEquipment = mFormEquipmentBus;
                    break;
                case KindCode.Car:
                    mFormEquipment = mFormEquipmentCar;
                    break;
                case KindCode.Caravan:
                    mFormEquipment = mFormEquipmentCaravan;
                    break;
                case KindCode.CarTrailer:
                    mFormEquipment = mFormEquipmentCarTrailer;
                    break;
                case KindCode.TruckTrailer:
                    mFormEquipment = mFormEquipmentTruckTrailer;
                    break;
                case KindCode.SemiTrailer:
                    mFormEquipment = mFormEquipmentSemiTrailer;
                    break;
                case KindCode.HouseCar:
                    mFormEquipment = mFormEquipmentHouseCar;
                    break;
                case KindCode.LandRover:
                    mFormEquipment = mFormEquipmentLandRover;
                    break;
                case KindCode.Machine:
                    mFormEquipment = mFormEquipmentMachine;
                    break;
                case KindCode.Motorbike:
                    mFormEquipment = mFormEquipmentMotorbike;
                    break;
                case KindCode.Truck:
                    mFormEquipment = mFormEquipmentTruck;
                    break;
                case KindCode.UsefulCar:
                    mFormEquipment = mFormEquipmentUsefulCar;
                    break;
            }

            // Only an OK result writes the form's EquipmentList back to the vehicle and refreshes
            // the equipment text box; any other result leaves the vehicle's equipment unchanged.
            if (mFormEquipment.ShowEquipment(mFormVehicles.ActiveAdvertisement.Vehicle.Equipment, this) == DialogResult.OK)
            {
                mFormVehicles.ActiveAdvertisement.Vehicle.Equipment = mFormEquipment.EquipmentList;
                FillRichTextBoxWithEquipment();
                flowLayoutCarPhotos.Focus();
            }
        }

        private void btnInsertVideo_Click(object sender, EventArgs e)
        {
            if (openFileDialogVideo.ShowDialog() == DialogResult.OK)
            {                
                // The export folder is created on demand so that both the conversion and the copy
                // have a target directory.
                if (!Directory.Exists(Program.ExportVideosPath))
                {
                    Directory.CreateDirectory(Program.ExportVideosPath);                    
                }

                // The target is always an .flv named from the advertisement ID and the current
                // Unix time, e.g. ID 42 gives "A_42_Video_<seconds>.flv", so repeated inserts for
                // the same advertisement get distinct names.
                string destFileName = string.Format("{0}\\A_{1}_Video_{2}.flv",Program.ExportVideosPath,
                    mFormVehicles.ActiveAdvertisement.ID,
                    ASUtils.ToUnixTime(DateTime.Now));

                // Files that are not already .flv (compared without regard to case) go through the
                // conversion dialog, which writes to destFileName; closing it without OK returns
                // before anything is saved to the database.
                if (!openFileDialogVideo.FileName.EndsWith(".flv",
                    StringComparison.OrdinalIgnoreCase))
                {
                    FormVideoConversion formVideoConversion = new FormVideoConversion(
                        openFileDialogVideo.FileName, destFileName);

                    if (formVideoConversion.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                else
                {
                    // An .flv is copied unchanged while a busy box is shown; if the copy fails,
                    // the error is logged, the user is told, and the method returns so no database
                    // record is made.
                    try
                    {
                        using (new BusyBox(this.ParentForm, Resource.BusyBoxState_CopyingVideo, ColorTheme.Theme.BusyBoxColor))
                        {
                            System.IO.File.Copy(openFileDialogVideo.FileName, destFileName);
                        }
                    }
                    catch (Exception ex)
                    {                        
                        Program.LogException(ex);
                        MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_CopyingRequestedFileFailedVideoNotInserted), Resource.WindowCaption_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                
                // Reached only after a successful conversion or copy, so the file at destFileName
                // is there when it is recorded.
                SaveVideoToDB(destFileName);
            }
        }

        private void btnDeleteVideo_Click(object sender, EventArgs e)
        {
            // Only the first video in the advertisement's Videos list is deleted.
            DeleteVideo(mFormVehicles.ActiveAdvertisement.Videos[0]);
        }

        #region Photo events
        private void PictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Each photo box's Tag holds its Photo, whose FullFileName is opened in the zoom
                // dialog owned by the main form.
                Photo photo = ((PictureBox)sender).Tag as Photo;
                FormZoomPhoto zoomForm = new FormZoomPhoto(photo.FullFileName);                
                zoomForm.ShowDialog(Program.FormMain);
            }
        }

        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // Selected boxes keep their selection color; only unselected boxes switch between the
            // normal and hover backgrounds.
            if (mSelected.IndexOf(pictureBox) < 0)
            {
                pictureBox.BackColor = ColorTheme.Theme.PhotoImageBackground;
            }
        }

        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            if (mSelected.IndexOf(pictureBox) < 0)
            {
                pictureBox.BackColor = ColorTheme.Theme.PhotoImageBackgroundMouseOver;
            }
        }

        private void PictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            //logic code for cntrl+click, shift+click, simple click
            PictureBox pictureBox = (PictureBox)sender;
            int pictureIndex = flowLayoutCarPhotos.Controls.IndexOf(pictureBox);            
            // Index 0 is the main photo, which is never part of the selection.
            if (pictureIndex == 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                int index = mSelected.IndexOf(pictureBox);
                if (index < 0)
                {
                    // A plain click clears the previous selection before the clicked photo is
                    // added, so only one photo ends up selected.
                    if (!mShift && !mCtrl)
                    {                        
                        foreach (PictureBox pictureBoxSelected in mSelected)
                        {
                            pictureBoxSelected.BackColor = ColorTheme.Theme.PhotoImageBackground;
                        }                        
                        mSelected.Clear();
                    }
                    // Shift extends the selection through SelectWithShift using the clicked index
                    // and returns, so the clicked box is not added here a second time.
                    if (mShift)
                    {
                        SelectWithShift(pictureIndex);
                        return;
                    }                    
                    mSelected.Add(pictureBox);
                    pictureBox.BackColor = ColorTheme.Theme.PhotoSelectedImageBackground;
                }
                else
                {
                    // A plain click on an already selected photo clears the whole selection, that
                    // photo included; with Shift or Ctrl held, only that photo is removed.
                    if (!mShift && !mCtrl)
                    {
                        UnselectAllPhotos();
                        return;
                    }
                    mSelected.Remove(pictureBox);
                    pictureBox.BackColor = ColorTheme.Theme.PhotoImageBackground;                   
                }
            }
        }

        private void UnselectAllPhotos()
        {
            foreach (PictureBox pictureBoxSelected in mSelected)
            {
                pictureBoxSelected.BackColor = ColorTheme.Theme.PhotoImageBackground;
            }
            mSelected.Clear();
        }

        void SelectAllPhotos()
        {
            // Rebuilds the selection from scratch with every photo except the main one at index 0.
            mSelected.Clear();
            foreach (PictureBox pictureBox in flowLayoutCarPhotos.Controls)
            {
                if (flowLayoutCarPhotos.Controls.IndexOf(pictureBox) != 0)
                {
                    pictureBox.BackColor = ColorTheme.Theme.PhotoSelectedImageBackground;
                    mSelected.Add(pictureBox);
                }
            }
        }

        private void LayoutPanelCarPhotos_ControlAdded(object sender, ControlEventArgs e)
        {
            PictureBox pictureBox = e.Control as PictureBox;
            // When the added control is the only one, it becomes the main photo and gets the
            // main-photo size.
            if (flowLayoutCarPhotos.Controls.Count == 1)
            {
                ResizeToMainPhoto(pictureBox);                
            }            

            if (flowLayoutCarPhotos.Controls.Count > 0)
            {
                // The background image shows text behind an empty strip; it is removed as soon as
                // a control is present and restored by ControlRemoved once the panel is empty
                // again.
                flowLayoutCarPhotos.BackgroundImage = null;
            }
        }

        private void LayoutPanelCarPhotos_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (flowLayoutCarPhotos.Controls.Count == 0)
            {
                flowLayoutCarPhotos.BackgroundImage = Properties.Resources.BackgroundTextBehindImages;
            }
        }
        
        private void LayoutPanelCarPhotos_DragDrop(object sender, DragEventArgs e)
        {
            #region check vehicle status
            // Advertisements that are exported or sold out accept no new photos; the whole drop is
            // refused before any file is read.
            if (mFormVehicles.ActiveAdvertisement.Status == Status.Exported || mFormVehicles.ActiveAdvertisement.Status == Status.SoldOut)
            {
                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_PhotoCantBeInsertedIntoExportedOrSaledRecord), 
                    Resource.WindowCaption_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion
            // The local variable takes the panel that raised the event, so the new boxes are added
            // to that panel.
            FlowLayoutPanel flowLayoutCarPhotos = (FlowLayoutPanel)sender;
            #region scan photo from file system
            // The drop payload is a list of picture boxes whose Tag holds the source file path.
            foreach(PictureBox pb in (List<PictureBox>)e.Data.GetData(typeof(List<PictureBox>)))
            {
                // The limit is checked before each file, so if it is reached partway through, the
                // files already handled stay added and the rest of the drop is abandoned.
                if (mFormVehicles.ActiveAdvertisement.Photos.Count >= Const.MaxPhotosOnVehicleCard)
                {
                    MessageBox.Show(string.Format(ASUtils.GetResourceStringWithCR(Resource.MessageBox_MaximumPhotosOnVehicleCardLimit), Const.MaxPhotosOnVehicleCard), 
                        Resource.WindowCaption_Warning, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
                    return;
                }

                FileInfo fi = new FileInfo(pb.Tag.ToString());

                PictureBox photoBox = new PictureBox();
                Size photoSize = Const.PhotoImageSize;
                // Portrait images get the configured thumbnail size with width and height swapped,
                // so for example a 600x800 source is fitted into a tall box rather than a wide
                // one.
                if (pb.Image.Height > pb.Image.Width)
                {
                    photoSize.Width = Const.PhotoImageSize.Height;
                    photoSize.Height = Const.PhotoImageSize.Width;
                }
                photoBox.Image = ASUtils.ResizeImage(Image.FromStream(GetImageMemoryStream(fi.FullName)), photoSize, 100, ImageFormat.Jpeg);
                photoBox.Tag = pb.Tag;
                InitializePhotoPictureBox(photoBox,true);

                //query code to copy photos and save in the db
                try
                {
                    // Names are prefixed with the advertisement ID, e.g. ID 42 and "car.jpg" give
                    // "A_42_car_small.jpg" for the thumbnail and, once "_small" is removed,
                    // "A_42_car.jpg" for the full copy.
                    string smallPhotoDestFileName = Path.Combine(Program.ExportPhotosPath, string.Format("A_{0}_{1}",
                        mFormVehicles.ActiveAdvertisement.ID,
                        fi.Name)).Replace(".jpg","_small.jpg");
                    string photoDestFileName = smallPhotoDestFileName.Replace("_small", string.Empty);
                    // The full-size destination name decides whether a photo is a duplicate:
                    // dropping the same file again for the same advertisement shows a warning and
                    // skips the copy, the database insert and the panel.
                    if (!File.Exists(photoDestFileName))
                    {
                        File.Copy(pb.Tag.ToString(), photoDestFileName);

                        // The database row is written after the file copy, and its ID is read once
                        // ExecuteNonQuery has run to build the Photo; the order in the comment
                        // column is left empty and the order value is 0.
                        using (DbN_PHOTO dbPhoto = new DbN_PHOTO(Program.DBConnectionParameters))
                        {
                            dbPhoto.IDVEHICLE = mFormVehicles.ActiveAdvertisement.ID;
                            dbPhoto.FILENAME = new FileInfo(photoDestFileName).Name;
                            dbPhoto.COMMENT = string.Empty;
                            dbPhoto.ExecuteNonQuery();

                            FileInfo photoDestFi = new FileInfo(photoDestFileName);

                            Photo photo = new Photo(dbPhoto.ID,
                                photoDestFi.Name,
                                string.Empty,
                                0,
                                Program.ExportPhotosPath);

                            // The Tag is swapped from the source path string to the Photo, the
                            // form that the other photo handlers expect.
                            photoBox.Tag = photo;
                            mFormVehicles.ActiveAdvertisement.Photos.Add(photo);
                        }


                        // The resized JPEG already on the box is saved as the thumbnail file, and
                        // the box is added to the panel last, which raises ControlAdded.
                        photoBox.Image.Save(smallPhotoDestFileName,ImageFormat.Jpeg);
                        flowLayoutCarPhotos.Controls.Add(photoBox);
                    }
                    else
                    {
                        MessageBox.Show(Resource.MessageBox_PhotoAlreadyExists, Resource.WindowCaption_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Resource.MessageBox_InsertingPhotoOnVehicleCardUnexpectedError, Resource.WindowCaption_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.LogException(ex);
                }
            }
            #endregion
        }

        private void LayoutPanelCarPhotos_DragEnter(object sender, DragEventArgs e)
        {
            // Only a picture box list payload is accepted, and it is shown as a move.
            if (e.Data.GetDataPresent(typeof(List<PictureBox>)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void LayoutPanelCarPhotos_Scroll(object sender, ScrollEventArgs e)
        {
            // Only vertical scrolling updates mVPos; horizontal scroll events leave it as it was.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                mVPos = e.NewValue;                
            }
        }

        private void LayoutPanelCarPhotos_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifier flags are set here and cleared in KeyUp or on focus loss;
            // PictureBox_MouseClick reads them because the mouse event args carry no key state.
            if (flowLayoutCarPhotos.Focused)
            {
                if (e.Shift)
                {
                    mShift = true;
                }
                if (e.Control)
                {
                    mCtrl = true;
                }
                // The Delete key removes the selected photos only when at least one is selected.
                if (e.KeyCode == Keys.Delete && mSelected.Count>0)
                {
                    DeletePhotos();
                }
            }
        }

        private void flowLayoutCarPhotos_LostFocus(object sender, EventArgs e)
        {
            // Clearing both flags on focus loss keeps a modifier from staying on when its key is
            // released while another control has focus.
            mShift = mCtrl = false;
        }

        private void LayoutPanelCarPhotos_KeyUp(object sender, KeyEventArgs e)
        {
            if (flowLayoutCarPhotos.Focused)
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
        }
                       
        private void LayoutPanelCarPhotos_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the panel gives it focus so that its key events, and with them the
            // Shift, Ctrl and Delete handling, reach this form.
            flowLayoutCarPhotos.Focus();
        }
        #endregion//event for Photos

        private void contextMenuPhotos_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuItemDeleteSelected.Text = Resource.DeleteSelected;
            // Select All is disabled once every photo except the main one is selected, i.e. when
            // the selection count equals the control count minus one.
            contextMenuItemSelectAll.Enabled = mSelected.Count == flowLayoutCarPhotos.Controls.Count - 1 ? false : true;
            contextMenuItemUnselectAll.Enabled = mSelected.Count == 0 ? false : true;            
            // Setting a main photo is allowed only when at most one photo is selected.
            contextMenuItemSetMainPhoto.Enabled = mSelected.Count > 1 ? false : true;
            contextMenuItemDeleteSelected.Enabled = contextMenuItemMoveDown.Enabled =
                contextMenuItemMoveUp.Enabled = (mSelected.Count > 0 ? true : false);
            
            PictureBox newMainPhoto = (sender as ContextMenuStrip).SourceControl as PictureBox;
            // A right click on the main photo turns the delete item into a delete-main-photo
            // action that is always enabled, and disables moving and set-as-main for it.
            if (flowLayoutCarPhotos.Controls.IndexOf(newMainPhoto) == 0)
            {
                contextMenuItemDeleteSelected.Text = Resource.DeleteMainPhoto;
                contextMenuItemDeleteSelected.Enabled = true;
                contextMenuItemSetMainPhoto.Enabled = false;
                contextMenuItemMoveDown.Enabled = contextMenuItemMoveUp.Enabled = false;
            }                    
            // The right-clicked box is saved in mNewMainPhoto for the delete handler; it is set on
            // every opening, even when the click target is not the main photo.
            mNewMainPhoto = newMainPhoto;
        }

        private void contextMenuPhotos_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {            
        }

        private void contextMenuItemSetMainPhoto_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The selection is cleared before SetMainPhoto runs, so mSelected is empty during
                // that call.
                UnselectAllPhotos();
                SetMainPhoto();
            }
        }

        private void contextMenuItemMoveUp_Click(object sender, EventArgs e)
        {
            // Controls[1] is the first photo after the main one, so a selection that includes it
            // cannot move up.
            if (mSelected.Contains((PictureBox)flowLayoutCarPhotos.Controls[1]))
            {
                MessageBox.Show(Resource.MessageBox_FirstPhotoCantBeMoveUp, Resource.WindowCaption_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ChangePhotoOrder(OrderDirection.Up);
        }

        private void contextMenuItemMoveDown_Click(object sender, EventArgs e)
        {
            // The last control is the final photo, so a selection that includes it cannot move
            // down.
            if (mSelected.Contains((PictureBox)flowLayoutCarPhotos.Controls[flowLayoutCarPhotos.Controls.Count - 1]))
            {
                MessageBox.Show(Resource.MessageBox_LastPhotoCantBeMoveDown, Resource.WindowCaption_Warning, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ChangePhotoOrder(OrderDirection.Down);
        }

        private void contextMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            SelectAllPhotos();
        }

        private void contextMenuItemUnselectAll_Click(object sender, EventArgs e)
        {
            UnselectAllPhotos();
        }

        private void contextMenuItemDeleteSelected_Click(object sender, EventArgs e)
        {
            int newMainPhotoIndex = flowLayoutCarPhotos.Controls.IndexOf(mNewMainPhoto);
            // When the menu was opened on the main photo, the selection is replaced by the main
            // photo alone, so DeletePhotos removes only that one.
            if (newMainPhotoIndex == 0)//deleting of main photo 
            {
                UnselectAllPhotos();
                mSelected.Add(mNewMainPhoto);
            }
            DeletePhotos();
        }

        public FlowLayoutPanel LayoutPanelPhotos
        {
            get { return this.flowLayoutCarPhotos; }
        }

        private void textBox_MouseUp(object sender, MouseEventArgs e)
        {
            VistaTextBox vtb = sender as VistaTextBox;
            // A field holding just "0" is fully selected on click so typing replaces the zero
            // instead of adding to it.
            if(vtb.TextString == "0")
            {
                vtb.SelectAll();
            }
        }

        private void panelVideo_VisibleChanged(object sender, EventArgs e)
        {
            // A non-null mFlash means the players have already been created, so later visibility
            // changes do not add them again.
            if(mFlash != null)
                return;
            // Each video of the active advertisement gets its own player; nothing is added when
            // there is no active advertisement or it has no videos.
            if(mFormVehicles.ActiveAdvertisement!=null && mFormVehicles.ActiveAdvertisement.Videos.Count>0)
            {
                foreach (Video video in mFormVehicles.ActiveAdvertisement.Videos)
                {
                    AddFlashVideo(video);
                }
            }
        }

        private void tabDescription_Click(object sender, EventArgs e)
        {
            // Clicking a tab makes it the active control, and the same is done for the price and
            // equipment tabs below.
            ActiveControl = tabDescription;
        }

        private void tabPrice_Click(object sender, EventArgs e)
        {
            ActiveControl = tabPrice;
        }

        private void tabEquipment_Click(object sender, EventArgs e)
        {
            ActiveControl = tabEquipment;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on explicit disposal, not during
            // finalization, before the base class releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
