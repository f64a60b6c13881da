/*
 * Connects to a WIA imaging device and queues its images for download. When the manager reports a
 * connected device, SelectDevice lets the user pick one in the devices dialog, creates the device
 * root item with up to four attempts and wraps it via CreateRootHolder. Then, automatically or
 * after a Yes answer, PrepareImagesToDownload wraps the root's direct children and queues the
 * image ones. mAllItems owns every ItemHolder for disposal, while mPendingTransfers holds just the
 * Ready images. A disconnect for the selected ID releases all holders and raises OnDisconnected;
 * DisposeManager frees the COM manager itself.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using WIALib;
using System.IO;

namespace Alvilix.Common.Wia
{
  public partial class WiaHandler
	{
		private _IWiaEvents_OnDeviceDisconnectedEventHandler mWiaEventDisconnected;
		private _IWiaEvents_OnTransferCompleteEventHandler mWiaEventTransfer;

		/// <summary>
		/// Passed to every handler event, giving subscribers the COM manager and the handler that
		/// raised it.
		/// </summary>
		public class WiaEventArgs
		{
			private WiaClass mWiaManager;
      private WiaHandler mWia;

			public WiaEventArgs(WiaClass aWiaManager, WiaHandler aWia)
			{
				mWia = aWia;
				mWiaManager = aWiaManager;
			}

			public WiaClass WiaManager
			{
				get { return mWiaManager; }
			}

      public WiaHandler Wia
      {
        get { return mWia; }
      }


		}

		public delegate void ImagesPreparedToDownloadEventHandler(WiaEventArgs e);
		public delegate void ConnectedEventHandler(WiaEventArgs e);
		public delegate void MoreDevicesDetectedEventHandler(WiaEventArgs e);

		public ImagesPreparedToDownloadEventHandler mImagesPreparedToDowload;
		public event ImagesPreparedToDownloadEventHandler OnImagesPreparedToDownload;
		public event EventHandler OnDisconnected;
		public event ConnectedEventHandler OnConnected;
		public event MoreDevicesDetectedEventHandler OnMoreDevicesDetected;

		protected virtual void ImagesPreparedToDownload(WiaEventArgs e)
		{
			if (OnImagesPreparedToDownload != null)
				OnImagesPreparedToDownload(e);
		}
		protected virtual void Connected(WiaEventArgs e)
		{
			if (OnConnected != null)
				OnConnected(e);
		}
		protected virtual void MoreDevicesDetected(WiaEventArgs e)
		{
			if (OnMoreDevicesDetected != null)
				OnMoreDevicesDetected(e);
		}

		//Unit properties
		//
		private bool mAsyncDownload = true;
		private bool mAutomaticDownload = true;
		private string mPrefixFileName = string.Empty;
		private string mSelectedID;
		private Form mParentForm;
		private Form mFormDevices;
		private string mDeviceName;
		private ArrayList mAllItems = new ArrayList();
		private ArrayList mPendingTransfers = new ArrayList();
		private WiaClass mWiaManager;
		private WiaDevType mDeviceType;

		private ItemHolder mRootHolder;

		/// <summary>
		/// Stores the parent and device-selection forms and the download options, then calls
		/// CreateManager.
		/// </summary>
		public WiaHandler(Form aParentForm, Form aFormSelectDevices, bool aAsyncDownload, bool aAutomaticDownload, string aPrefixFileName)
		{
			mParentForm = aParentForm;
			mFormDevices = aFormSelectDevices;
			mAsyncDownload = aAsyncDownload;
			mAutomaticDownload = aAutomaticDownload;
			mPrefixFileName = aPrefixFileName;

			CreateManager();
		}

		//PUBLIC
		//
		public string DeviceName
		{
			get { return mDeviceName; }
		}

		public bool AsyncDownload
		{
			get { return mAsyncDownload; }
		}

		public string PrefixFileName
		{
			get { return mPrefixFileName; }
		}

		public ArrayList PendingTransfers
		{
			get { return mPendingTransfers; }
		}

		/// <summary>
		/// Casts the devices form's Tag, so it works only after SelectDevice has stored a
		/// DevicesHelper there.
		/// </summary>
		public ListView DeviceList
		{
			get 
			{
				return ((DevicesHelper)mFormDevices.Tag).DeviceList;
			}
		}

		//EVENTS
		//
		private void WiaManager_OnDeviceConnected(string Id)
		{
      // On success SelectDevice has already built mRootHolder, which the download preparation
      // below walks.
      if (SelectDevice())
      {
        Connected(new WiaEventArgs(mWiaManager, this));
        Trace.WriteLine(string.Format("Device {0} connected", mDeviceName));

        if (!this.mAutomaticDownload)
        {
          if (MessageBox.Show("Chcete nyní stáhnout fotky ze zařízení do fotogalerie?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            PrepareImagesToDownload(mRootHolder);
        }
        else
          PrepareImagesToDownload(mRootHolder);
      }
      else
      {
        // Passing mSelectedID itself always matches the ID check, so a failed selection releases
        // any built items and raises OnDisconnected.
        Wia_OnDeviceDisconnected(mSelectedID);
      }
		}

		private void Wia_OnDeviceDisconnected(string aId)
		{
			// Disconnects of other devices are ignored; only the selected ID triggers release.
			if (aId == mSelectedID)
			{
				ReleaseDevice();
				Trace.WriteLine(string.Format("Device {0} disconnected", mDeviceName));
        if (OnDisconnected != null) { OnDisconnected(this, new EventArgs()); }
			}
		}

		public void DisposeManager()
		{
			if (mWiaManager != null)
				Marshal.ReleaseComObject(mWiaManager);
			// Nulling the field turns a second call into a no-op instead of releasing the same COM
			// object again.
			mWiaManager = null;
		}

		public void ShowDeviceList()
		{
			mFormDevices.ShowDialog(mParentForm);
		}

    private bool SelectDevice()
    {
      CollectionClass devices = null;
      // Cleared first, so a cancelled dialog leaves it null and the method returns false.
      mSelectedID = null;

      try
      {
        devices = (CollectionClass)mWiaManager.Devices;
        int devCount = devices.Count;

        if (devCount < 1)
        {
          Trace.WriteLine("no WIA devices found!");
          return false;
        }

        // Any count reaching here shows the dialog; the chosen ID is read back from the
        // DevicesHelper kept in the form's Tag.
        if (devCount >= 1)
        {
          //in more devices - show for selection
          MoreDevicesDetected(new WiaEventArgs(mWiaManager, this));

          mFormDevices.Tag = new DevicesHelper(devices);
          if (mFormDevices.ShowDialog(mParentForm) == System.Windows.Forms.DialogResult.OK)
            mSelectedID = ((DevicesHelper)mFormDevices.Tag).SelectedDeviceID;
        }
        else
        {
          //get the 1st device
          DeviceInfoClass device = (DeviceInfoClass)Marshal.CreateWrapperOfType(devices[1], typeof(DeviceInfoClass));
          mSelectedID = device.Id;
          Marshal.ReleaseComObject(device);
          device = null;
        }

        if (mSelectedID == null)
          return false;

        //now create
        object oSelectedID = mSelectedID;
        int tryCount = 0;
        ItemClass item = null;
        // Create is tried up to four times: tryCount goes to 1, 2 and 3 on failures, and the
        // fourth failure rethrows to the outer catch, which shows an error and returns false.
        while (tryCount < 4 && item == null)
        {
          try
          {
            item = (ItemClass)mWiaManager.Create(ref oSelectedID);
          }
          catch (System.Exception ex)
          {
            tryCount++;
            if (tryCount == 4)
              throw ex;
          }
        }
        CreateRootHolder(item);

        return true;
      }
      catch (System.Exception Ex)
      {
        Trace.WriteLine("Failed to select device!");
        MessageBox.Show("Chyba při pokusu o spojení se zařízením!\nMožná bylo odpojeno. Zkontrolujte zda je zařízení zapnuto a připojeno k počítači.\nDalší možností je restart aplikace.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally
      {
        // The devices collection is released on every path, success or failure.
        if (devices != null)
          Marshal.ReleaseComObject(devices);
      }
    }

		private void FillDeviceList()
		{
			Cursor.Current = Cursors.WaitCursor;
			((DevicesHelper)mFormDevices.Tag).DeviceList.Items.Clear();
			
			try
			{
				// The list gets one row for the root device; row and holder point at each other
				// through Node and Tag.
				int iWiaIcon = (int)mRootHolder.GetWiaIcon();
				ListViewItem item = new ListViewItem(mDeviceName, iWiaIcon);
				mRootHolder.Node = item;
				item.Tag = mRootHolder;
				((DevicesHelper)mFormDevices.Tag).DeviceList.Items.Add(item);

				if (!mAutomaticDownload)
					ShowDeviceList();
				else
					PrepareImagesToDownload(mRootHolder);
			}
			catch (Exception Ex)
			{
				Trace.WriteLine("Fill list with WIA items failed!");
				MessageBox.Show("Chyba během vytváření seznamu zařízení!", "WIA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Reached after the catch too, so the wait cursor is restored even when filling fails.
			Cursor.Current = Cursors.Default;
		}

		private void PrepareImagesToDownload(ItemHolder aParentHolder)
		{
			try
			{
				// Only aParentHolder's direct children are read; deeper items are not visited.
				CollectionClass children = (CollectionClass)aParentHolder.Item.Children;
        ItemClass child;

				foreach (object oItem in children)
        {
          child = (ItemClass)Marshal.CreateWrapperOfType(oItem, typeof(ItemClass));
          ItemHolder holder = new ItemHolder(child);
          child = null;

          holder.GetWiaIcon();
					// Every child is kept in mAllItems so ReleaseDevice can dispose it, even when
					// it is not queued.
					mAllItems.Add(holder);
					
          // Only image items that are not devices are marked Ready and queued for transfer.
          if (holder.IsImage && !holder.IsDevice)
					{
						holder.State = TransState.Ready;
						mPendingTransfers.Add(holder);
					}
				}

				// Raised only after all children are processed; an exception skips it and shows a
				// message instead.
				ImagesPreparedToDownload(new WiaEventArgs(mWiaManager, this));
			}
			catch (Exception Ex)
			{
        MessageBox.Show("Chyba při načítání obrázků ze zařízení!", "WIA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ReleaseDevice()
		{
			// Emptying the queue first means no pending entry refers to a holder disposed below;
			// the root holder is disposed too, since CreateRootHolder added it to mAllItems.
			mPendingTransfers.Clear();
			foreach (ItemHolder holder in mAllItems)
				holder.Dispose();
			mAllItems.Clear();
			mRootHolder = null;
		}

		private void CreateRootHolder(ItemClass aWiaRoot)
		{
			// mSelectedID is replaced by the device's own ID property, which later disconnect
			// events are compared against.
			mSelectedID = aWiaRoot.GetPropById(WiaItemPropertyId.WIA_DIP_DEV_ID) as string;
			mDeviceName = aWiaRoot.GetPropById(WiaItemPropertyId.WIA_DIP_DEV_NAME) as string;

			mDeviceType = (WiaDevType)(int)aWiaRoot.GetPropById(WiaItemPropertyId.WIA_DIP_DEV_TYPE);

			// Set on the ItemHolder type, not on an instance, so every holder sees the current
			// device's type.
			ItemHolder.DeviceType = mDeviceType;

			mRootHolder = new ItemHolder(aWiaRoot);
			mAllItems.Add(mRootHolder);
		}
	}
}
