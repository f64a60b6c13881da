using System.Windows.Forms;
using System.ComponentModel;

namespace Alvilix.MivaLiaClient
{
	/// <summary>
	/// Background worker for downloading photos from digital cameras.
	/// </summary>
	public class DigitalCameraDownloadWorker : BackgroundWorker
	{
		private FormDigitalCameraDownload mFormDownloading;
		private FormMain mFormMain;
		
		/// <summary>
		/// The form gets this worker and the selected photos; downloading is driven from that form.
		/// </summary>
		public DigitalCameraDownloadWorker(System.Collections.Generic.List<PictureBox> aUSBPhotosToDownload, FormMain aFormMain)
		{
			mFormMain = aFormMain;
			mFormDownloading = new FormDigitalCameraDownload(aUSBPhotosToDownload, mFormMain, this);
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = true;
		}
		
		public DigitalCameraDownloadWorker(System.Collections.Generic.List<WIA.Item> aItemsToDownload, FormMain aFormMain)
		{
			mFormMain = aFormMain;
			mFormDownloading = new FormDigitalCameraDownload(aItemsToDownload, mFormMain, this);
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = true;
		}
		
		protected override void OnDoWork(System.ComponentModel.DoWorkEventArgs e)
		{
			base.OnDoWork(e);
			
			// OnDoWork runs on a pool thread, so the form is shown on the UI thread through Send.
			// Send waits until Show returns; the form is shown modeless, owned by the main form.
			mFormMain.UIContext.Send(
				delegate
				{
					mFormDownloading.Show(mFormMain);
				}, null);
			
			// Completion is raised by the base worker once this returns, with this result and
			// no error, after the form is shown.
			e.Result = true;
		}
	}
}
