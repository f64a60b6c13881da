using System;
using System.Text;
using System.Net;

namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Base for downloading information.
    /// </summary>
    public abstract class BaseDownloader
    {
        /// <summary>
        /// Event handler for call if error in downloader found.
        /// </summary>
        /// <param name="sender">senders object</param>
        /// <param name="e">event arguments</param>
        public delegate void DownloadingErrorEventHandler(object sender, DownloaderErrorEventArgs e);
        /// <summary>
        /// Delegate to invoke progres bar my value.
        /// </summary>
        /// <param name="nValue">Value with which we want update progress bar.</param>
        public delegate void InvokeProgressBar(int nValue);
        /// <summary>
        /// Information which is writen to user, if something unexcepted happend.
        /// </summary>
        public class DownloaderErrorEventArgs : EventArgs
        {
            /// <summary>
            /// Message shown to the user. It is always supplied by the caller.
            /// </summary>
            private string mErrorMessage;
            private Exception mException;

            public DownloaderErrorEventArgs(string aErrorMessage, Exception aException)
            {
                mErrorMessage = aErrorMessage;
                mException = aException;
            }
            public DownloaderErrorEventArgs(string aErrorMessage)
            {
                mErrorMessage = aErrorMessage;
                // Null when there is no underlying exception, as with the working-folder
                // rejection.
                mException = null;
            }

            public string ErrorMessage
            {
                get { return mErrorMessage; }
            }

            public Exception Exception
            {
                get { return mException; }
            }
        }

        public event DownloadingErrorEventHandler OnDownloadingError;
        /// <summary>
        /// Invoke event if downloading error has found.
        /// </summary>
        /// <param name="e">Event arguments which are invoked by event.</param>
        public virtual void DownloadingError(DownloaderErrorEventArgs e)
        {
            // With no subscribers the event is null, and the error is silently dropped.
            if (OnDownloadingError != null)
            {
                OnDownloadingError(this, e);
            }
        }

        //classes 
        public FormMain mFormMain;
        /// <summary>
        /// One client per downloader. A WebClient runs one operation at a time, so a second async
        /// call while one is busy throws.
        /// </summary>
        public WebClient mWebClient = new WebClient();

        /// <summary>
        /// Constructor that sets up FormMain and web client.
        /// </summary>
        /// <param name="aFormMain">Object for writing progress and others references to FormMain.</param>
        public BaseDownloader(FormMain aFormMain)
        {
            mFormMain = aFormMain;

            // Headers persist on the client, so every request it makes carries this user agent.
            mWebClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            mWebClient.Encoding = Encoding.UTF8;
        }
    }
}
