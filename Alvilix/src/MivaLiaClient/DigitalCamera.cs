/*
 * Represents one digital camera, either a USB camera read from a folder path or a WIA device; the
 * constructor used fixes the kind. Kind-specific properties throw when accessed on the other kind.
 * ShowContent opens a modal photo selection dialog over the main form. On OK, DownloadPhotos
 * passes the selected items to a new DigitalCameraDownloadWorker and starts it in the background.
 */
using System;
using System.Windows.Forms;

using Alvilix.Common;

using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
	public class DigitalCamera
	{
		/// <summary>
		/// Kind of supported digital camera.
		/// </summary>
		///
		public enum CameraKind
		{
			/// <summary>
			/// Neither constructor assigns None; each camera is either USB or WIA.
			/// </summary>
			None = 0,
			WIA = 1,
			USB = 2
		};
		
		private String mManufacturer = String.Empty;
		private String mName = String.Empty;
		private WIA.DeviceInfo mDeviceInfo;
		/// <summary>
		/// Stays null for USB cameras, which are read from mUSBPathToPhotos instead.
		/// </summary>
		private WIA.Device mDevice;
		
		private DigitalCameraDownloadWorker mDownloadWorker;
		private CameraKind mKind;
		private String mUSBPathToPhotos;
		
		/// <summary>
		/// Kept after the dialog closes so that DownloadPhotos can read the user's selection from
		/// it.
		/// </summary>
		private FormDigitalCameraPhotos mFormDigitalCameraPhotos;
		
		public DigitalCamera(String aManufacturer, String aName, String aUSBPathToPhotos)
		{
			mManufacturer = aManufacturer;
			mName = aName;
			mUSBPathToPhotos = aUSBPathToPhotos;
			
			mKind = CameraKind.USB;
		}
		
		/// <summary>
		/// A WIA camera: name and manufacturer come from the device properties. A device that can
		/// not be connected leaves Device null, and ShowContent reports it as not connected.
		/// </summary>
		public DigitalCamera(WIA.DeviceInfo aDeviceInfo)
		{
			mKind = CameraKind.WIA;
			mDeviceInfo = aDeviceInfo;
			// Convert.ToString turns a null property value into an empty string.
			mName = Convert.ToString(aDeviceInfo.Properties["Name"].get_Value());
			mManufacturer = Convert.ToString(aDeviceInfo.Properties["Manufacturer"].get_Value());
			
			try
			{
				// Only COMException is caught here; any other exception from Connect propagates
				// out of the constructor.
				mDevice = aDeviceInfo.Connect();
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				Program.LogMessage(String.Format("WIA camera {0} can not be connected: {1}", mName, ex.Message), LogTraceListener.DetailLevels.Base);
			}
		}
		
		public String USBPathToPhotos
		{
			get
			{
				if (mKind == CameraKind.USB)
				{
					return mUSBPathToPhotos;
				}
				else
				{
					// On a WIA camera, both the getter and the setter throw a plain Exception.
					throw new Exception("This property is accessible only for USB Digital Camera!");
				}
			}

			set
			{
				if (mKind == CameraKind.USB)
				{
					mUSBPathToPhotos = value;
				}
				else
				{
					throw new Exception("This property is accessible only for USB Digital Camera!");
				}
			}
		}

		public CameraKind Kind
		{
			get { return mKind; }
		}
		
		public String Manufacturer
		{
			get { return mManufacturer; }
		}

		public String Name
		{
			get { return mName; }
		}
		
		public WIA.Device Device
		{
			get { return mDevice; }
		}
		
		public WIA.DeviceInfo DeviceInfo
		{
			get 
			{
				if (mKind == CameraKind.WIA)
				{
					return mDeviceInfo;
				}
				else
				{
					throw new Exception("This property is accessible only for WIA Digital Camera!");
				}
			}

			set 
			{
				if (mKind == CameraKind.WIA)
				{
					mDeviceInfo = value;
				}
				else
				{
					throw new Exception("This property is accessible only for WIA Digital Camera!");
				}
			}
		}
		
		public void ShowContent()
		{
			// USB cameras skip this check and open the dialog directly.
			if (Kind == CameraKind.WIA && mDevice == null)
			{
				MessageBox.Show(Resource.MessageBox_DigitalCameraNotConnected, EnumTypes.WindowCaptions_Information,
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			mFormDigitalCameraPhotos = new FormDigitalCameraPhotos(this);
			
			if (mFormDigitalCameraPhotos.ShowDialog(Program.FormMain) == DialogResult.OK)
			{
				DownloadPhotos();
			}
		}
		
		private void DownloadPhotos()
		{
			if (Kind == CameraKind.WIA)
			{
				// An empty selection returns without creating a worker, so nothing runs.
				if (mFormDigitalCameraPhotos.SelectedWiaItems.Count == 0)
					return;
				
				mDownloadWorker = new DigitalCameraDownloadWorker(mFormDigitalCameraPhotos.SelectedWiaItems,
				                                                  Program.FormMain);
			}
			
			if (Kind == CameraKind.USB)
			{
				if (mFormDigitalCameraPhotos.SelectedUSBPhotos.Count == 0)
					return;
				
				mDownloadWorker = new DigitalCameraDownloadWorker(mFormDigitalCameraPhotos.SelectedUSBPhotos,
				                                                  Program.FormMain);
			}
			
			// Returns immediately. The worker's OnDoWork shows the download form on the UI thread
			// through the main form's UIContext.
			mDownloadWorker.RunWorkerAsync();  
		}
	}
}
