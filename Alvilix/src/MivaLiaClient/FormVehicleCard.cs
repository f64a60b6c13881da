/*
 * Drives a docked card for editing the vehicles form's active advertisement: its photo gallery,
 * one video, price fields and per-kind equipment. The constructor builds one equipment editor per
 * vehicle kind, and the Load handler fills the lookup combo boxes and the status list from the
 * database. Gallery actions work on mSelected. Reordering or deleting changes the child order of
 * the flow panel, and UpdateDbPhotos then writes each photo's position back to the database. The
 * first control in the panel is shown as the enlarged main photo. Deleting a video or photos
 * removes both the database rows and the files on disk.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using WIA;
using MivaLia.SelraLin;
using MivaLia.SelraLin.MotoStructures;
using MivaLia.SelraLin.Advertisements;
using Alvilix.ECDatabase;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.Controls.Vista;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.MivaLiaClient.ColorThemes;
using ICSharpCode.SharpZipLib.Zip;
using WeifenLuo.WinFormsUI.Docking;

namespace Alvilix.MivaLiaClient {
  public partial class FormVehicleCard : DockContent {
    /// <summary>
    /// Picture boxes the user has picked in the gallery. It may be in click order, so the
    /// index-based routines re-sort it or look up each box's position in
    /// flowLayoutCarPhotos.Controls.
    /// </summary>
    private List<PictureBox> mSelected = new List<PictureBox>();
    /// <summary>
    /// Pairs of status ID and name, read once in FormVehicleCard_Load. It stays empty or partial if
    /// that read throws and the application does not exit.
    /// </summary>
    private List<KeyValuePair<int, string>> mStatuses = new List<KeyValuePair<int, string>>();
    private DataGridView mDgvVehicles;
    private FormMain mFormMain;
    private FormVehicles mFormVehicles;
    private AxShockwaveFlashObjects.AxShockwaveFlash mFlash;  // pro prehravani videa

    // editors for equipments
    private FormEquipment mFormEquipment;           // pro ziskani a editaci equipmentu k inzeratu !!!
    private FormEquipment mFormEquipmentCar;
    private FormEquipment mFormEquipmentBus;
    private FormEquipment mFormEquipmentTruck;
    private FormEquipment mFormEquipmentUsefulCar;
    private FormEquipment mFormEquipmentMotorbike;
    private FormEquipment mFormEquipmentMachine;
    private FormEquipment mFormEquipmentLandRover;
    private FormEquipment mFormEquipmentHouseCar;
    private FormEquipment mFormEquipmentCaravan;
    private FormEquipment mFormEquipmentCarTrailer;
    private FormEquipment mFormEquipmentTruckTrailer;
    private FormEquipment mFormEquipmentSemiTrailer;

    private Status mOldStatus; 
    /// <summary>
    /// This field and mVPos are passed by reference to ASUtils.UserMouseWheel on every wheel event,
    /// so they carry the gallery scroll state from one event to the next.
    /// </summary>
    private int mWheelVPos;
    private int mVPos;
    private bool mShift = false;
    private bool mCtrl = false;
    // in MiniLayoutPanel
    private PictureBox mNewMainPhoto; // pouziva se pr drag & drop v komponente flowLayoutCarPhotos

    private IContainer components;
    private SplitContainer splitContainerDown;
    private ExtendedFlowLayoutPanel flowLayoutCarPhotos;
    private ToolTip toolTipBalloon;
    private ContextMenuStrip contextMenuPhotos;
    private ToolStripMenuItem contextMenuItemSetMainPhoto;
    private OpenFileDialog openFileDialogVideo;
    private CustomTabControl tabControl;
    private TabPage tabDescription;
    private TabPage tabPrice;
    private TabPage tabEquipment;
    private VistaCheckBox cbxGoodPrice;
    private VistaCheckBox cbxDPH;
    private Label label3;
    private VistaTextBox txtPriceForDealers;
    private VistaTextBox txtPriceOriginal;
    private Label label28;
    private Label label27;
    private VistaComboBox comboCurrencies;
    private VistaTextBox txtPrice;
    private Label label10;
    private VistaButton btnEditEquipment;
    private VistaTextBox txtEquipment;
    private VistaTextBox txtNote;
    private Label label20;
    private Label lblTonage;
    private VistaComboBox comboManufactures;
    private VistaComboBox comboModels;
    private VistaTextBox txtModelSpecific;
    private Label label17;
    private Label label15;
    private Label label14;
    private TextBox txtSpecialColor;
    private VistaComboBox comboColors;
    private VistaComboBox comboFuels;
    private Label label8;
    private Label lblColor;
    private Label lblFuel;
    private Label lblccm;
    private VistaComboBox comboCountries;
    private Label label24;
    private VistaTextBox txtCountOfDoors;
    private VistaTextBox txtCountOfSeats;
    private VistaTextBox txtSweptVolume;
    private VistaTextBox txtPowerEngineKw;
    private Label lblSweptVolume;
    private Label lblPowerEngine;
    private Label lblCountOfDoors;
    private Label lblCountOfSeats;
    private VistaComboBox comboCategory;
    private Label label18;
    private Label lblTonageUnits;
    private VistaTextBox txtTonage;
    private Label label1;
    private VistaTextBox txtYearOfMade;
    private Label label26;
    private VistaTextBox txtVIN;
    private Label label25;
    private VistaTextBox txtEvidenceID;
    private VistaCheckBox cbxMetalic;
    private VistaComboBox comboState;
    private VistaComboBox comboBody;
    private VistaComboBox comboDistanceUnits;
    private VistaTextBox txtTachometer;
    private Label lblState;
    private Label lblBody;
    private VistaCheckBox cbxCrashed;
    private VistaTextBox txtStartYear;
    private VistaComboBox comboStartMonths;
    private Label label21;
    private VistaButton btnInsertVideo;
    private Panel panelVideo;
    private VistaComboBox comboSTKMonths;
    private VistaCheckBox cbxServiceBook;
    private VistaCheckBox cbxFirstOwner;
    private VistaTextBox txtSTKYear;
    private Label label12;
    private VistaButton btnDeleteVideo;
    private ImageList imageListTabControl;
    private VistaTextBox txtPowerEnginePs;
    private Label lblPS;
    private Label lblkW;
    private GroupBox groupBox1;
    private Label lblAcontation;
    private VistaTextBox txtLeasingAcontation;
    private VistaTextBox txtLeasingCount;
    private Label lblLeasingCount;
    private VistaTextBox txtLeasingValue;
    private Label lblLeasingValue;
    private VistaComboBox comboFinancing;
    private Label label19;
    private VistaTextBox txtFinancingInformation;
    private VistaCheckBox cbxConsumerLending;
    private Label label22;
    private TextBox txtModelUserDefined;
    private VistaCheckBox cbxSport;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem contextMenuItemMoveUp;
    private ToolStripMenuItem contextMenuItemMoveDown;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem contextMenuItemSelectAll;
    private ToolStripMenuItem contextMenuItemUnselectAll;
    private ToolStripMenuItem contextMenuItemDeleteSelected;
    private ToolStripSeparator toolStripSeparator3;
    private TextBox txtManufacturerUserDefined;
    private Label lblTotalWeight;
    private Label lblTotalWeightUnits;
    private VistaTextBox txtTotalWeight;
    private VistaTextBox txtPriceWithoutDPH;
    private Label lblPriceWithoutDPH;
    private Label label2;
    private Label label5;
    private Label label4;
    private Label lblWithoutDPH;
    private VistaCheckBox cbxPreferredPriceWithoutDPH;


    /// <summary>
    /// Reads the vehicles form and its grid from aFormMain before InitializeComponent, so both are
    /// set before any designer-wired handler can run. The colour theme is applied only after the
    /// controls exist.
    /// </summary>
    public FormVehicleCard(FormMain aFormMain) {
      mFormVehicles = aFormMain.FormVehicles;
      mDgvVehicles = aFormMain.FormVehicles.DataGridView;
      mFormMain = aFormMain;

      InitializeComponent();
      ApplyColorTheme();

      flowLayoutCarPhotos.VerticalScroll.SmallChange = Const.ScrollSpeed;

      // pro kazdy typ inzeratu jiny formular
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForCars);
      mFormEquipmentCar = new FormEquipment(KindCode.Car);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForBuses);
      mFormEquipmentBus = new FormEquipment(KindCode.Bus);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForTrucks);
      mFormEquipmentTruck = new FormEquipment(KindCode.Truck);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForUsefulCars);
      mFormEquipmentUsefulCar = new FormEquipment(KindCode.UsefulCar);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForMotorbikes);
      mFormEquipmentMotorbike = new FormEquipment(KindCode.Motorbike);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForMachines);
      mFormEquipmentMachine = new FormEquipment(KindCode.Machine);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForLandRovers);
      mFormEquipmentLandRover = new FormEquipment(KindCode.LandRover);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForHouseCars);
      mFormEquipmentHouseCar = new FormEquipment(KindCode.HouseCar);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentCaravans);
      mFormEquipmentCaravan = new FormEquipment(KindCode.Caravan);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForCarTrailers);
      mFormEquipmentCarTrailer = new FormEquipment(KindCode.CarTrailer);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForTruckTrailers);
      mFormEquipmentTruckTrailer = new FormEquipment(KindCode.TruckTrailer);
      SplashScreen.SetOperation(Resource.SplashMessage_ReadingEquipmentForSemiTrailers);
      mFormEquipmentSemiTrailer = new FormEquipment(KindCode.SemiTrailer);
    }

    /// <summary>
    /// The base handler runs first. The wheel delta then scrolls the photo panel, whichever control
    /// has focus on the card.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e) {
      base.OnMouseWheel(e);
      ASUtils.UserMouseWheel(flowLayoutCarPhotos, e.Delta, ref mVPos, ref mWheelVPos, Const.WHEEL_DELTA);
    }

    /// <summary>
    /// The gallery key and focus handlers are attached here rather than in the designer code.
    /// Statuses are read first, and only their failure is caught; a failure in any later lookup
    /// query is not caught here.
    /// </summary>
    private void FormVehicleCard_Load(object sender, EventArgs e) {
      flowLayoutCarPhotos.KeyUp += new KeyEventHandler(LayoutPanelCarPhotos_KeyUp);
      flowLayoutCarPhotos.KeyDown += new KeyEventHandler(LayoutPanelCarPhotos_KeyDown);
      flowLayoutCarPhotos.LostFocus += new EventHandler(flowLayoutCarPhotos_LostFocus);

      try {
        using (DbGETALLSTATUSES lDbStatuses = new DbGETALLSTATUSES(Program.DBConnectionParameters)) {
          foreach (DataRow lRow in lDbStatuses.ExecuteDataTable().Rows) {
            mStatuses.Add(new KeyValuePair<int, string>(Convert.ToInt32(lRow["ID"]), lRow["NAME"].ToString()));
          }
        }
      }
      catch (Exception lException) {
        // An exception without an inner exception is swallowed without logging. With one level of
        // inner exception it is logged and loading continues. With two levels the parent window is
        // hidden, an error box is shown and the application exits, and return stops the combo
        // filling.
        if (lException.InnerException != null) {
          Program.LogException(lException);
          // Connection string from settings is true but connection failed
          if (lException.InnerException.InnerException != null) {
            this.ParentForm.Hide();
            MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_DatabaseConnectionFailed), Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
            return;
          }
        }
      }

      using (DbGETALLCURRENCIES lDbCurrencies = new DbGETALLCURRENCIES(Program.DBConnectionParameters)) {
        ASUtils.FillComboBox<CurrencyCode>(comboCurrencies, lDbCurrencies.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLCOLORS lDbColors = new DbGETALLCOLORS(Program.DBConnectionParameters)) {
        ASUtils.FillComboBox(comboColors, lDbColors.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLDISTANCEUNITS lDbDistanceUnits = new DbGETALLDISTANCEUNITS(Program.DBConnectionParameters))
      {
        ASUtils.FillComboBox(comboDistanceUnits, lDbDistanceUnits.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLFINANCINGS lDbFinancings = new DbGETALLFINANCINGS(Program.DBConnectionParameters)) {
        ASUtils.FillComboBox(comboFinancing, lDbFinancings.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLCOUNTRIES lDbCountries = new DbGETALLCOUNTRIES(Program.DBConnectionParameters)) {
        ASUtils.FillComboBox(comboCountries, lDbCountries.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLMONTHS lDbMonths = new DbGETALLMONTHS(Program.DBConnectionParameters)) {
        // The months query is executed twice, once for each combo box, so the two combos get
        // separate tables from separate executions.
        ASUtils.FillComboBox(comboSTKMonths, lDbMonths.ExecuteDataTable(), -1, true);
        ASUtils.FillComboBox(comboStartMonths, lDbMonths.ExecuteDataTable(), -1, true);
      }
      using (DbGETALLKINDS lDbKinds = new DbGETALLKINDS(Program.DBConnectionParameters)) {
        // The kind selector on the vehicles form's toolbar preselects the saved kind when the
        // setting asks for it, and Car otherwise.
        if (Program.Settings.RememberSelectedKind) {
          ASUtils.FillComboBox(mFormVehicles.toolStripComboKind.ComboBox, lDbKinds.ExecuteDataTable(), Convert.ToInt32(Program.Settings.SelectedKind), true);
        }
        else {
          ASUtils.FillComboBox(mFormVehicles.toolStripComboKind.ComboBox, lDbKinds.ExecuteDataTable(), Convert.ToInt32(KindCode.Car), true);
        }
      }

      // The counts are gathered before the status strip labels are refreshed, so the labels show
      // current numbers.
      mFormVehicles.GetVehiclesCounts();
      mFormVehicles.SetStatusStripCountLabels();
    }

    private void ActivateForm(object sender, MouseEventArgs e) {
    }

    private void ApplyColorTheme() {
      ColorTheme.SetControlBackColor(splitContainerDown.Panel2);
      ColorTheme.SetControlBackColor(splitContainerDown.Panel1);
      ColorTheme.SetControlBackColor(splitContainerDown);
    }

    /// <summary>
    /// Orders picture boxes by their position in the gallery panel, with nulls first. For example,
    /// boxes at indices 4 and 1 compare as 1, so box 1 sorts ahead of box 4.
    /// </summary>
    private int ComparePictureBoxesAsc(PictureBox aPictureBox1, PictureBox aPictureBox2) {
      if (aPictureBox1 == null)
        if (aPictureBox2 == null) return 0;
        else return -1;
      else
        if (aPictureBox2 == null) return 1;
        else return flowLayoutCarPhotos.Controls.IndexOf(aPictureBox1).CompareTo(flowLayoutCarPhotos.Controls.IndexOf(aPictureBox2));
    }

    private int ComparePictureBoxesDesc(PictureBox aPictureBox1, PictureBox aPictureBox2) {
      return ComparePictureBoxesAsc(aPictureBox1, aPictureBox2) * -1;
    }

    /// <summary>
    /// Each selected picture moves one slot, because the numeric value of aOrdDirection is added to
    /// its current index. Sorting first makes the picture nearest the direction of travel move
    /// first. Without that, a later move could push an already moved neighbour back. The new order
    /// is then saved for every photo.
    /// </summary>
    private void ChangePhotoOrder(OrderDirection aOrdDirection) {
      // SORTISK POLE VYBRANYCH FOTOGRAFII V POREADNI, BERU JE V TAKOVEM PORADI PRO ZMENU ZE V CONTROLS (JAK JE VIDET V OBRAZOVCE)
      // SORT FUNKCE ZAJISTI ZMENU PORADI V POLI mSelected
      if (aOrdDirection == OrderDirection.Down)
        mSelected.Sort(ComparePictureBoxesDesc);
      else
        mSelected.Sort(ComparePictureBoxesAsc);

      int mActualControlIndex, mNewControlIndex;
      foreach (PictureBox mPicture in mSelected) {
        mActualControlIndex = flowLayoutCarPhotos.Controls.IndexOf(mPicture);
        mNewControlIndex = mActualControlIndex + Convert.ToInt16(aOrdDirection);
        flowLayoutCarPhotos.Controls.SetChildIndex(mPicture, mNewControlIndex);
      }

      UpdateDbPhotos();
    }

    /// <summary>
    /// Rewrites Ord for every photo to its current panel index (0, 1, 2, ...) and saves each one.
    /// Every Tag in the panel is expected to be a Photo.
    /// </summary>
    private void UpdateDbPhotos() {
      using (BusyBox lBox = new BusyBox(this, Resource.BusyBoxState_SavingPhotosOrderChanges, ColorTheme.Theme.BusyBoxColor)) {
        for (int i = 0; i < flowLayoutCarPhotos.Controls.Count; i++) {
          Photo lPhoto = ((PictureBox)flowLayoutCarPhotos.Controls[i]).Tag as Photo;
          lPhoto.Ord = i;
          UpdateDbPhoto(lPhoto);
        }
      }
    }
   
    /// <summary>
    /// Enlarges a thumbnail into the main photo. A landscape 100x75 box becomes 248x186, and a
    /// portrait 75x100 box becomes 186x248. The full-size file is loaded so the stretched image is
    /// not the small one, and the flow break places the following photos on a new row.
    /// </summary>
    private void ResizeToMainPhoto(PictureBox picture) {
      // zvetsim rozmer, a zarovnam
      if (picture.Width > picture.Height)
        picture.Size = new Size(picture.Width + 148, picture.Height + 111);
      else
        picture.Size = new Size(picture.Width + 111, picture.Height + 148);

      picture.SizeMode = PictureBoxSizeMode.StretchImage;
      picture.Load((picture.Tag as Photo).FullFileName);
      flowLayoutCarPhotos.SetFlowBreak(picture, true);
    }

    // Page Video
    private void InitializeFlash() {
      // Any earlier player is removed from the panel before a new one is created. BeginInit and
      // EndInit bracket the layout so the control is placed and sized as one initialisation.
      panelVideo.Controls.Clear();
      mFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();
      mFlash.Visible = true;
      ((System.ComponentModel.ISupportInitialize)(mFlash)).BeginInit();
      mFlash.Location = new System.Drawing.Point(2, 2);
      panelVideo.Controls.Add(mFlash);
      mFlash.Size = new System.Drawing.Size(156, 116);
      ((System.ComponentModel.ISupportInitialize)(mFlash)).EndInit();
    }

    /// <summary>
    /// mFlash must already exist, as created by InitializeFlash, or this throws. Only one of the
    /// insert and delete buttons is visible at any time.
    /// </summary>
    private void ShowVideo() {
      mFlash.Visible = true;
      btnDeleteVideo.Visible = true;
      btnInsertVideo.Visible = false;
    }

    /// <summary>
    /// Safe to call with no player. It disposes the control and clears the panel, so
    /// InitializeFlash must run again before ShowVideo.
    /// </summary>
    private void HideVideo() {
      if (mFlash != null) {
        mFlash.Visible = false;
        mFlash.Dispose();
        mFlash = null;
        panelVideo.Controls.Clear();
      }
      btnDeleteVideo.Visible = false;
      btnInsertVideo.Visible = true;
    }

    /// <summary>
    /// The database row is deleted first, and then the first entry of the advertisement's video
    /// list is removed. aVideo is therefore expected to be that first entry. If the file cannot be
    /// deleted afterwards, the row and the list entry are already gone and the user only gets a
    /// warning.
    /// </summary>
    private void DeleteVideo(Video aVideo) {
      using (DbR_VIDEO lDbVideo = new DbR_VIDEO(Program.DBConnectionParameters)) {
        lDbVideo.ID = aVideo.ID;
        lDbVideo.ExecuteNonQuery();
        mFormVehicles.ActiveAdvertisement.Videos.RemoveAt(0);
      }
      HideVideo();

      try {
        System.IO.File.Delete(aVideo.FullFileName);
      }
      catch (Exception lException) {
        Program.LogException(lException);
        MessageBox.Show(string.Format(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_DeleteVideoFileFailed), aVideo.FullFileName), Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// The count of selected photos is put into the confirmation text by replacing the {0}
    /// placeholder.
    /// </summary>
    private void DeletePhotos() {
      // Photos of an exported advertisement are left unchanged, and the user is
      // not asked.
      if (mFormVehicles.ActiveAdvertisement.Status == Status.Exported) return;

      if (MessageBox.Show(
        string.Format("{0}", Resource.MessageBox_DoYouReallyWantDeletePhotosFromVehicleCard.Replace("{0}", mSelected.Count.ToString())),
        Resource.WindowCaption_Question, MessageBoxButtons.YesNo) == DialogResult.Yes) {
        using (BusyBox lBox = new BusyBox(this, Resource.BusyBoxState_DeletingPhotos, ColorTheme.Theme.BusyBoxColor)) {
          for (int i = 0; i < mSelected.Count; i++) {
            string smallFile = string.Empty; 
            // The index is looked up again for each photo because earlier removals shift the later
            // controls down.
            int index = flowLayoutCarPhotos.Controls.IndexOf(mSelected[i]);
            Photo lPhoto;
            try {
              lPhoto = (Photo)(flowLayoutCarPhotos.Controls[index].Tag);
              mFormVehicles.ActiveAdvertisement.Photos.Remove(lPhoto);
              smallFile = lPhoto.SmallFullFileName;
              string largeFile = lPhoto.FullFileName;
              // Each photo goes through a fixed order: the large file is deleted, the control is
              // removed, the image and box are disposed, a collection is forced, then the database
              // row and the small file are deleted. An IOException stops the remaining steps for
              // that photo only, and the loop carries on with the next one.
              System.IO.File.Delete(largeFile);
              flowLayoutCarPhotos.Controls.RemoveAt(index);
              mSelected[i].Image.Dispose(); // dispose all images
              mSelected[i].Dispose();
              GC.Collect();
              DeletePhoto(lPhoto);
              System.IO.File.Delete(smallFile);

              // When the removed photo was the main one at index 0, the photo now first in the
              // panel is enlarged to take its place.
              if ((index == 0) && (flowLayoutCarPhotos.Controls.Count > 0)) {
                ResizeToMainPhoto((PictureBox)flowLayoutCarPhotos.Controls[0]);
              }
            }
            catch (System.IO.IOException lExceptionIO) {
              Program.LogException(lExceptionIO);
              MessageBox.Show(ASUtils.GetResourceStringWithCR(string.Format(Resource.MessageBox_FileDeletingUnexpectedError, mSelected.Count.ToString())), Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          // The selection is cleared even if some deletions failed. The remaining photos are then
          // renumbered from 0 in the database.
          mSelected.Clear();
          UpdateDbPhotos();
        }
      }
    }
      // Return true if the file is in use
      public bool IsFileUsedbyAnotherProcess(string filename)
      {
          try
          {
              using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))
              {
              }
          }

          catch (IOException)
          {
              return true;
          }

          return false;
      }

    private static void DeletePhoto(Photo aPhoto) {
      using (DbR_PHOTO lDbPhoto = new DbR_PHOTO(Program.DBConnectionParameters)) {
        lDbPhoto.ID = aPhoto.ID;
        lDbPhoto.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// When exactly one picture is selected, every index between it and the clicked index is added,
    /// inclusive in either direction. For example, selected 5 and clicked 2 adds indices 2 to 5.
    /// Pictures already in mSelected are not added twice, but they are recoloured.
    /// </summary>
    private void SelectWithShift(int index) {
      int mActualControlIndex, mActualSelextedControlIndex;
      PictureBox lPicture;

      if (mSelected.Count == 1) {
        for (int i = Math.Min(index, flowLayoutCarPhotos.Controls.IndexOf(mSelected[0])); i <= Math.Max(index, flowLayoutCarPhotos.Controls.IndexOf(mSelected[0])); i++) {
          lPicture = (PictureBox)flowLayoutCarPhotos.Controls[i];
          if (mSelected.IndexOf(lPicture) < 0) mSelected.Add(lPicture);
          // odlisni vybrane Shiftem fotky - meni jejich pozadi
          flowLayoutCarPhotos.Controls[i].BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
        }
        return;
      }

      // tady mame vice ako jedno zvolene
      int firstSelectedIndex = flowLayoutCarPhotos.Controls.Count;
      int lastSelectedIndex = 0;
      for (int i = 0; i < mSelected.Count; i++) {
        mActualSelextedControlIndex = flowLayoutCarPhotos.Controls.IndexOf(mSelected[i]);
        if (mActualSelextedControlIndex > lastSelectedIndex) lastSelectedIndex = mActualSelextedControlIndex;
        if (mActualSelextedControlIndex < firstSelectedIndex) firstSelectedIndex = mActualSelextedControlIndex;
      }

      // Example: with 3 and 7 selected, clicking 5 adds 5 and 6, and index 7 is already selected.
      // Clicking 9 instead takes the else branch and adds 3 through 9.
      if (lastSelectedIndex > index) {
        // pokial je posledna vybrana v poradi fotka pred tym na ktory sme klikli, tak musim zacat od nej, ale do poslednej pridat!
        for (int i = index; i < lastSelectedIndex; i++) {
          lPicture = (PictureBox)flowLayoutCarPhotos.Controls[i];
          if (mSelected.IndexOf(lPicture) < 0) mSelected.Add(lPicture);
          // odlisni vybrane Shiftem fotky - meni jejich pozadi
          lPicture.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
        }
      } else {
        // posledna vybrana fotka je v poradi pred tou na ktoru sme ukazali mysou, cize musi zacat od prvu v poradi(jeho index musi zistiet a od neho musi zacat!), az po to kde je v poradi shift kota fotka
        for (int i = firstSelectedIndex; i <= index; i++) {
          lPicture = (PictureBox)flowLayoutCarPhotos.Controls[i];
          if (mSelected.IndexOf(lPicture) < 0) mSelected.Add(lPicture);
          // odlisni vybrane Shiftem fotky - meni jejich pozadi
          lPicture.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
        }
      }
    }

    // funkce pro ulozeni noveho equipmentu do DB
    private void SaveNewEquipment() {
      // One insert per equipment item, each with its own command object. The advertisement's ID is
      // used as the vehicle ID. Duplicate items produce duplicate inserts.
      foreach (Equipment mItem in mFormVehicles.ActiveAdvertisement.Vehicle.Equipment) {
        using (DbN_VEHICLE_EQUIPMENT mDbNVehicleEquipment = new DbN_VEHICLE_EQUIPMENT(Program.DBConnectionParameters)) {
          mDbNVehicleEquipment.IDVEHICLE = mFormVehicles.ActiveAdvertisement.ID;
          mDbNVehicleEquipment.IDEQUIPMENT = mItem.ID;
          mDbNVehicleEquipment.ExecuteNonQuery();
        }
      }
    }
  }
}
