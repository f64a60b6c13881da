using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alvilix.Common;
using System.IO;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

using WIA;

namespace Alvilix.MivaLiaClient
{
  /// <summary>
  /// Tato třída provádí zobrazení a nahrání vybraných fotografií do akce.
  /// </summary>
  public partial class FormDigitalCameraPhotos : Form
  {
    #region Private Fields
    /// <summary>
    /// Testuje, zda je stlačený klávesa SHIFT
    /// </summary>
    private bool mShift = false;
    /// <summary>
    /// Testuje, zda je stlačený klávesa CTRL
    /// </summary>
    private bool mCtrl = false;
    /// <summary>
    /// Pozice FlowLayoutPhotos scrollbaru po scrollování myší
    /// </summary>
    private int mWheelVPos;
    /// <summary>
    /// Aktualní pozice FlowLayoutPhotos scrollbaru 
    /// </summary>
    private int mVPos;

    /// <summary>
    /// Aktuální vybrané fotografie v FlowLayoutPhotos
    /// </summary>
    private List<PictureBox> mSelectedUSBPhotos = new List<PictureBox>();
    /// <summary>
    /// WIA položky odpovídající vybraným fotografiím
    /// </summary>
    private List<WIA.Item> mSelectedWiaItems = new List<WIA.Item>();

    /// <summary>
    /// Všechny fotografie z digitální kamery
    /// </summary>
    private List<PictureBox> mPhotos = new List<PictureBox>();
    /// <summary>
    /// USB digitální kamera
    /// </summary>
    private DigitalCamera mDigitalCamera;
    /// <summary>
    /// Pokud je uživatel stornoval čtení digitální kamery.
    /// </summary>
    private bool mInterrupted;
    #endregion

    /// <summary>
    /// Konstruktor třídy
    /// </summary>
    /// <param name="aDigitalCamera">USB digitální kamera</param>
    public FormDigitalCameraPhotos(DigitalCamera aDigitalCamera)
    {
      mDigitalCamera = aDigitalCamera;

      InitializeComponent();

      ApplyColorTheme();
      LayoutPanel.ControlAdded += new ControlEventHandler(LayoutPanel_ControlAdded);
      // nastavení scrollování pomocí kolečka mysi
      this.LayoutPanel.VerticalScroll.SmallChange = Const.ScrollSpeed;

      lblSelectedCount.Text = "0";
      lblTotal.Text = "0";
    }

    #region Public Properties
    /// <summary>
    /// Vrací vybrané WIA fotogafie z pracovní digitální kamery
    /// </summary>
    public List<WIA.Item> SelectedWiaItems
    {
      // Callers receive the live list, not a copy.
      get { return mSelectedWiaItems; }
    }

    /// <summary>
    /// Vrací vybrané USB fotogafie z pracovní digitální kamery
    /// </summary>
    public List<PictureBox> SelectedUSBPhotos
    {
      get { return mSelectedUSBPhotos; }
    }

    public FlowLayoutPanel LayoutPanel
    {
      get { return flowLayoutPhotos; }
    }

    public List<PictureBox> Photos
    {
      get { return mPhotos; }
    }

    #endregion

    #region GUI events
    /// <summary>
    /// Tato metoda detekuje použití scroll wheel a provozuje příslušný scroll.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);

      // 120 is the Windows wheel delta for one notch. mVPos is kept current by LayoutPanel_Scroll.
      ASUtils.UserMouseWheel(flowLayoutPhotos, e.Delta, ref mVPos, ref mWheelVPos, Const.WHEEL_DELTA);
    }

    /// <summary>
    /// Tato metoda testuje, zda jsou klávesy Shift a Ctrl stlačené
    /// </summary>
    private void FormDigitalCameraPhotos_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set on the form, so these flags follow Shift and Ctrl even while a thumbnail
      // or panel has focus.
      if (e.Shift)
      {
        mShift = true;
      }

      if (e.Control)
      {
        mCtrl = true;
      }
    }

    /// <summary>
    /// Tato metoda testuje, zda jsou klávesy Shift a Ctrl již puštěné
    /// </summary>
    private void FormDigitalCameraPhotos_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.ShiftKey)
        mShift = false;

      if (e.KeyCode == Keys.ControlKey)
        mCtrl = false;
    }

    /// <summary>
    /// Metoda čte fotografie z digitální kamery a zobrazuje je ve FlowLayoutPhotos
    /// </summary>
    private void FormDigitalCameraPhotos_Shown(object sender, EventArgs e)
    {
      UpdateProgress(0);

      mSelectedUSBPhotos.Clear();
      mSelectedWiaItems.Clear();
      mPhotos.Clear();
      flowLayoutPhotos.Controls.Clear();
      // Repaints the progress area before the read blocks the UI thread.
      splitContainer.Panel2.Update();

      try
      {
        if (mDigitalCamera.Kind == DigitalCamera.CameraKind.WIA)
        {
          // Only ReadUSBPhotos reports a percentage, so the bar is hidden for WIA devices.
          progressBarReading.Visible = lblPercent.Visible = false;
          ReadWiaItems(((WIA.IDevice) mDigitalCamera.Device).Items);
        }

        if (mDigitalCamera.Kind == DigitalCamera.CameraKind.USB)
        {
          progressBarReading.Visible = lblPercent.Visible = true;
          ReadUSBPhotos();
        }
      }
      catch (Exception exc)
      {
        // Out-of-memory stops the read without logging. Every other failure is logged. Both paths
        // end with the buttons re-enabled.
        if (exc is System.OutOfMemoryException)
        {
          mInterrupted = true;

          MessageBox.Show(
            ASUtils.GetResourceStringWithCR(Resource.MessageBox_OutOfMemmoryForDownloadingThumbsFromDigitalCamera), 
            Resource.WindowCaption_Error, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);
        }
        else
        {
          Program.LogException(exc);

          MessageBox.Show(
            ASUtils.GetResourceStringWithCR(Resource.MessageBox_DownloadingThumbsFromDigitalCameraError), 
            Resource.WindowCaption_Error, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);
        }

        lblProgressHeader.Text = Resource.AppMessage_DownloadingThumbsError;
        EnableButtonsAfterReading();
      }
    }

    /// <summary>
    /// Aktualisuje procento přečtených fotografií
    /// </summary>
    /// <param name="aPrecent">Procenta přečtených fotografií</param>
    private void UpdateProgress(float aPrecent)
    {
      progressBarReading.Value = aPrecent;
      // The custom format rounds to a whole number, so 33.33 shows as "33%".
      lblPercent.Text = string.Format("{0:0.}%", progressBarReading.Value);
    }

    /// <summary>
    /// Metoda čte fotografie na usb kameře
    /// </summary>
    private void ReadUSBPhotos()
    {
      FileInfo[] fi = GetDCIMDirectoryFilesInfo();

      if (fi == null)
      {
        // A null result means the IOException has already been shown to the user. Abort closes the
        // dialog, and returning skips re-enabling the buttons.
        DialogResult = DialogResult.Abort;
        return;
      }

      // With no files the loop never updates progress, so it is set to 100 here.
      if (fi.Length == 0)
      {
        UpdateProgress(100);
      }

      foreach (FileInfo f in fi)
      {
        // This flag is set by btnInterrupt_Click, which can only run thanks to DoEvents in
        // LayoutPanel_ControlAdded, or by the OutOfMemoryException handler. Photos already added
        // stay selectable.
        if (this.mInterrupted)
        {
          break;
        }

        PictureBox photo = new PictureBox();

        #region vykreslování obrazku

        Image img = Image.FromFile(f.FullName, true);

        photo.Image = GetThumbnail(img);

        // The full-size image is needed only to make the thumbnail. It is disposed and collected
        // at once so large camera files do not pile up in memory; running out still ends in the
        // OutOfMemoryException branch of the Shown handler.
        img.Dispose();
        GC.Collect();
        #endregion

        this.toolTip.SetToolTip(photo, f.FullName);
        // Tag holds the full path. Callers of SelectedUSBPhotos read it from there.
        photo.Tag = f.FullName;

        InitializePhotoPictureBox(photo);

        this.flowLayoutPhotos.Controls.Add(photo);

        lblTotal.Text = string.Format("{0} {1} {2}",
          flowLayoutPhotos.Controls.Count, Resource.From, fi.Length);

        // Controls were cleared before reading, so the control count equals the photos loaded so
        // far. For example, 3 of 12 gives 25.
        float fp = ((float) flowLayoutPhotos.Controls.Count / (float) fi.Length) * 100;
        this.UpdateProgress(fp);
      }

      EnableButtonsAfterReading();
    }

    /// <summary>
    /// The thumbnail of a camera photo. For portrait images the configured width and height are
    /// swapped, so the long side of the thumbnail always gets the larger dimension.
    /// </summary>
    private static Image GetThumbnail(Image aImage)
    {
      if (aImage.Height > aImage.Width)
      {
        return aImage.GetThumbnailImage(
          Const.CameraPhotoThumbnailImageSize.Height, 
          Const.CameraPhotoThumbnailImageSize.Width, null, System.IntPtr.Zero);
      }
      return aImage.GetThumbnailImage(
        Const.CameraPhotoThumbnailImageSize.Width, 
        Const.CameraPhotoThumbnailImageSize.Height, null, System.IntPtr.Zero);
    }

    /// <summary>
    /// Reads the photos of a WIA camera as thumbnails into FlowLayoutPhotos.
    /// </summary>
    private void ReadWiaItems(Items aItems)
    {
      AddWiaThumbnails(aItems);

      EnableButtonsAfterReading();
    }

    /// <summary>
    /// Walks the WIA item tree depth first, like GetItemsBySelectedPhotos, and adds a thumbnail
    /// for every image item. The thumbnail carries the item's ItemID in Tag, by which
    /// GetItemsBySelectedPhotos finds the item again.
    /// </summary>
    private void AddWiaThumbnails(Items aItems)
    {
      foreach (WIA.Item o in aItems)
      {
        if (this.mInterrupted)
        {
          return;
        }

        AddWiaThumbnails(o.Items);

        // Item Flags: 1 marks an image item; folder items hold no picture.
        if ((Convert.ToInt32(o.Properties["Item Flags"].get_Value()) & 1) == 0)
        {
          continue;
        }

        PictureBox photo = new PictureBox();

        ImageFile imageFile = (ImageFile) o.Transfer(FormatID.wiaFormatJPEG);
        using (MemoryStream stream = new MemoryStream((byte[]) imageFile.FileData.get_BinaryData()))
        using (Image img = Image.FromStream(stream))
        {
          photo.Image = GetThumbnail(img);
        }

        this.toolTip.SetToolTip(photo, Convert.ToString(o.Properties["Item Name"].get_Value()));
        photo.Tag = o.ItemID;

        InitializePhotoPictureBox(photo);

        this.flowLayoutPhotos.Controls.Add(photo);

        lblTotal.Text = flowLayoutPhotos.Controls.Count.ToString();
      }
    }

    /// <summary>
    /// Metoda povoluje tlačítka po dokončení čtení fotografií
    /// </summary>
    private void EnableButtonsAfterReading()
    {
      lblProgressHeader.Text = Resource.AppMessage_DownloadingThumbsFinished;
      btnDownload.Enabled = btnStorno.Enabled = true;
      btnInterrupt.Enabled = false;
    }

    /// <summary>
    /// Metoda korektní zobrazování PictureBoxu fotografie ve FlowLayoutPhotos
    /// </summary>
    /// <param name="aPicture">PictureBox zobrazující fotografie.</param>
    private void InitializePhotoPictureBox(PictureBox aPicture)
    {
      aPicture.SizeMode = PictureBoxSizeMode.AutoSize;
      aPicture.Padding = new Padding(2);

      aPicture.Margin = new Padding(6);
      // Margin 6 minus padding 2 gives 4, so each thumbnail grows by 4 px in height and width
      // after AutoSize has sized it to the image.
      int i = aPicture.Margin.All - aPicture.Padding.All;

      aPicture.Height += i;
      aPicture.Width += i;

      aPicture.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
      aPicture.MouseEnter += new EventHandler(PictureBox_MouseEnter);
      aPicture.MouseLeave += new EventHandler(PictureBox_MouseLeave);
      aPicture.MouseClick += new MouseEventHandler(PictureBox_MouseClick);
      aPicture.ContextMenuStrip = contextMenuPhotos;
    }

    /// <summary>
    /// Zavření formu
    /// </summary>
    private void btnStorno_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }
    /// <summary>
    /// Vrací vybrané fotografie z pracovní digitální kamery které budou uloženy v akci
    /// </summary>
    private void btnDownload_Click(object sender, EventArgs e)
    {
      if (mDigitalCamera.Kind == DigitalCamera.CameraKind.WIA)
      {
        // Only WIA devices need thumbnails mapped back to device items. For USB devices the caller
        // uses SelectedUSBPhotos directly.
        GetItemsBySelectedPhotos(((WIA.IDevice) mDigitalCamera.Device).Items);
      }

      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Přerušení načítání fotografií
    /// </summary>
    private void btnInterrupt_Click(object sender, EventArgs e)
    {
      // Only sets the flag. The read loop stops before the next photo.
      mInterrupted = true;

      lblProgressHeader.Text = Resource.AppMessage_DownloadingThumbsInterrupted;

      btnDownload.Enabled = btnStorno.Enabled = true;
      btnInterrupt.Enabled = false;
    }

    /// <summary>
    /// Vrací poslední zobrazené vybrané fotografie
    /// </summary>
    private void GetItemsBySelectedPhotos(Items aItems)
    {
      // Walks the WIA item tree depth first, visiting children before the item itself. Every
      // matching item is appended without clearing the list first.
      foreach (WIA.Item o in aItems)
      {
        GetItemsBySelectedPhotos(o.Items);

        foreach (PictureBox pb in this.mSelectedUSBPhotos)
        {
          // A photo is matched to its WIA item only by comparing the Tag text with ItemID, so WIA
          // thumbnails must carry the ItemID in Tag. USB thumbnails carry the file path instead.
          if (pb.Tag.ToString() == o.ItemID)
          {
            mSelectedWiaItems.Add(o);
          }
        }
      }
    }

    /// <summary>
    /// Mechanismus výběru fotogafií z digitální kamery
    /// </summary>
    private void PictureBox_MouseClick(object sender, MouseEventArgs e)
    {
      PictureBox pb = (PictureBox) sender;
      int index = flowLayoutPhotos.Controls.IndexOf(pb);

      if (e.Button == MouseButtons.Left)
      {
        int id = mSelectedUSBPhotos.IndexOf(pb);

        if (id < 0)
        {
          // A plain click on an unselected photo replaces the selection. With Ctrl it is added,
          // and with Shift a range is added.
          if (!mShift && !mCtrl)
          {
            foreach (PictureBox p in mSelectedUSBPhotos)
              p.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;

            mSelectedUSBPhotos.Clear();
          }

          if (mShift)
          {
            SelectWithShift(index);
          }
          else
          {
            mSelectedUSBPhotos.Add(pb);
            lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
            pb.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
          }
        }
        else
        {
          // A plain click on an already selected photo clears the whole selection, including that
          // photo. With Shift or Ctrl only that photo is toggled off.
          if (!mShift && !mCtrl)
          {
            UnselectAllPhotos();
          }
          else
          {
            mSelectedUSBPhotos.Remove(pb);
            lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
            pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
          }
        }
      }
    }

    /// <summary>
    /// Obnova stylu PictureBoxu když myš opustí PictureBox
    /// </summary>
    private void PictureBox_MouseLeave(object sender, EventArgs e)
    {
      PictureBox pb = ((PictureBox) sender);

      if (this.mSelectedUSBPhotos.IndexOf(pb) < 0)
        pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;
    }

    /// <summary>
    /// Update style PictureBoxu když myš je v PictureBoxu
    /// </summary>
    private void PictureBox_MouseEnter(object sender, EventArgs e)
    {
      PictureBox pb = ((PictureBox) sender);

      if (this.mSelectedUSBPhotos.IndexOf(pb) < 0)
        pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackgroundMouseOver;
    }

    #endregion
    /// <summary>
    /// Aplikování barevného motivu na prvky formu a FlowLayoutPanelu fotografíí
    /// </summary>
    private void ApplyColorTheme()
    {
      ColorTheme.SetControlBackColor(flowLayoutPhotos);
      ColorTheme.SetGradientPanel(gradientPanelDown, true);
      ColorTheme.SetFormIcon(this);
    }

    /// <summary>
    /// Metoda vrací soubory JPG ze složky fotografií usb kamery se 
    /// zajišťěním gui aplikace a hlášením kritíckých chyb.
    /// </summary>
    /// <returns>FileInfo pole souborů v hledané složce a jejích podsložkách, nebo null.</returns>
    private FileInfo[] GetDCIMDirectoryFilesInfo()
    {
      try
      {
        DirectoryInfo di = new DirectoryInfo(mDigitalCamera.USBPathToPhotos);
        FileInfo[] fi = di.GetFiles("*.jpg", SearchOption.AllDirectories);

        return fi;
      }
      catch (Exception exc)
      {
        // DirectoryNotFoundException is an IOException, so a missing folder lands here. Any other
        // exception is rethrown to the handler in the Shown event.
        if (exc is IOException)
        {
          MessageBox.Show(
            ASUtils.GetResourceStringWithCR(Resource.MessageBox_RequestedFolderNotFoundOnUSBDevice), 
            Resource.WindowCaption_Warning,
            MessageBoxButtons.OK, 
            MessageBoxIcon.Warning);

          return null;
        }

        throw;
      }
    }

    /// <summary>
    /// Metoda označuje rozsah fotografií pomocí SHIFT klávesy.
    /// </summary>
    /// <param name="index">Index aktuální PictureBox v FlowLayoutPhotos</param>
    private void SelectWithShift(int index)
    {
      // With a single selected photo, everything between it and the clicked photo is selected,
      // both ends inclusive.
      if (mSelectedUSBPhotos.Count == 1)
      {
        for (int i = Math.Min(index, flowLayoutPhotos.Controls.IndexOf(mSelectedUSBPhotos[0]));
          i <= Math.Max(index, flowLayoutPhotos.Controls.IndexOf(mSelectedUSBPhotos[0])); i++)
        {
          int id = this.mSelectedUSBPhotos.IndexOf((PictureBox) flowLayoutPhotos.Controls[i]);
          if (id < 0)
          {
            this.mSelectedUSBPhotos.Add((PictureBox) flowLayoutPhotos.Controls[i]);
            lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
          }

          this.flowLayoutPhotos.Controls[i].BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
        }
      }
      else
      {
        int first = flowLayoutPhotos.Controls.Count;
        int last = 0;

        for (int i = 0; i < mSelectedUSBPhotos.Count; i++)
        {
          int index2 = flowLayoutPhotos.Controls.IndexOf(mSelectedUSBPhotos[i]);

          if (index2 > last)
            last = index2;

          if (index2 < first)
            first = index2;
        }

        // With several photos selected, the range is measured from the existing first and last
        // selected indices. For example, with 2 and 5 selected, Shift-clicking 8 selects 2..8, and
        // Shift-clicking 0 selects 0..4, while 5 is already selected.
        if (last > index)
        {
          for (int i = index; i < last; i++)
          {
            PictureBox p = (PictureBox) flowLayoutPhotos.Controls[i];
            int id = this.mSelectedUSBPhotos.IndexOf(p);

            if (id < 0)
            {
              mSelectedUSBPhotos.Add(p);
              lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
            }

            p.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
          }
        }
        else
        {
          for (int i = first; i <= index; i++)
          {
            PictureBox p = (PictureBox) flowLayoutPhotos.Controls[i];
            int id = this.mSelectedUSBPhotos.IndexOf(p);

            if (id < 0)
            {
              this.mSelectedUSBPhotos.Add(p);
              lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
            }

            p.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
          }
        }
      }
    }

    /// <summary>
    /// Metoda odznačuje všechny vybrané fotografie ve FlowLayoutPhotos
    /// </summary>
    private void UnselectAllPhotos()
    {
      foreach (PictureBox pb in mSelectedUSBPhotos)
        pb.BackColor = ColorTheme.Theme.PhotogaleryImageBackground;

      mSelectedUSBPhotos.Clear();
      lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
    }

    /// <summary>
    /// Metoda vybírá všechny fotografie ve FlowLayoutPhotos
    /// </summary>
    private void SelectAllPhotos()
    {
      mSelectedUSBPhotos.Clear();

      // The cast assumes the panel holds only PictureBoxes. The same assumption holds in
      // LayoutPanel_ControlAdded.
      foreach (PictureBox pb in LayoutPanel.Controls)
      {
        pb.BackColor = ColorTheme.Theme.PhotogalerySelectedImageBackground;
        mSelectedUSBPhotos.Add(pb);
      }

      lblSelectedCount.Text = mSelectedUSBPhotos.Count.ToString();
    }

    /// <summary>
    /// Metoda detekuje přidání PictureBoxu do FlowLayoutPanel panelu 
    /// pro přečtené fotografie a aktualizuje FlowLayoutPanel.
    /// </summary>
    private void LayoutPanel_ControlAdded(object sender, ControlEventArgs e)
    {
      this.mPhotos.Add((PictureBox) e.Control);
      this.splitContainer.Panel2.Update();
      // DoEvents runs for every thumbnail added, so the panel repaints during the read and a click
      // on btnInterrupt can run between photos. Without it the cancel flag could not be set until
      // the whole read had finished.
      Application.DoEvents();
    }

    /// <summary>
    /// Metoda detekuje scrollování ve FlowLayoutPanel panelu pro přečtené 
    /// fotografie.
    /// </summary>
    private void LayoutPanel_Scroll(object sender, ScrollEventArgs e)
    {
      if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
      {
        // Keeps mVPos at the position set by dragging the scrollbar, so the next wheel scroll
        // starts from there.
        mVPos = e.NewValue;
      }
    }

    /// <summary>
    /// Detekuje opening event pro kontextové menu
    /// </summary>
    private void contextMenuPhotos_Opening(object sender, CancelEventArgs e)
    {
      // Select all is offered only when something is still unselected, and unselect all only when
      // something is selected.
      contextMenuItemSelectAll.Enabled = (mSelectedUSBPhotos.Count == LayoutPanel.Controls.Count) ? false : true;
      contextMenuItemUnselectAll.Enabled = (mSelectedUSBPhotos.Count == 0) ? false : true;
    }

    /// <summary>
    /// Označit všechny fotografie
    /// </summary>
    private void contextMenuItemSelectAll_Click(object sender, EventArgs e)
    {
      SelectAllPhotos();
    }

    /// <summary>
    /// Odznačit všechny fotografie
    /// </summary>
    private void contextMenuItemUnselectAll_Click(object sender, EventArgs e)
    {
      UnselectAllPhotos();
    }
  }
}
