using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using Alvilix.MivaLiaClient.ECWS;

namespace Alvilix.MivaLiaClient.MTOM
{
    /// <summary>
    /// Background worker that moves one file to the company web service in chunks. It holds the
    /// transfer's state (file, offset, chunk size, retries, hashes) for FileTransferUpload, which
    /// does the work in OnDoWork.
    /// </summary>
    public class FileTransferBase : BackgroundWorker
    {
        #region Constants

        /// <summary>
        /// With AutoSetChunkSize, the chunk size is tuned so that one chunk takes about this long.
        /// </summary>
        private const int cPreferredTransferDuration = 1500;
        private const int cMinChunkSize = 4096;
        /// <summary>
        /// Room left in a request for the SOAP envelope around the Base64 chunk.
        /// </summary>
        private const int cRequestOverhead = 4096;

        #endregion

        #region Members

        private Advertisement mAdvertisement;
        private ClientWS mWebService;
        private string mLocalFilePath = string.Empty;
        private string mLocalFileName = string.Empty;
        private string mLocalFileHash = string.Empty;
        private string mRemoteFileHash = string.Empty;
        private long mOffset;
        private int mChunkSize = 16384;
        private bool mAutoSetChunkSize = true;
        private int mChunkSizeSampleInterval = 10;
        private DateTime mStartTime = DateTime.Now;
        private int mNumRetries;
        private int mMaxRetries = 3;
        private bool mIncludeHashVerification = true;
        private long mMaxRequestLength;
        private Thread mHashThread;

        #endregion

        #region Constructors

        /// <param name="aAdvertisement">the advertisement whose ZIP is uploaded, null for the XML export file</param>
        /// <param name="aWebService">company session web service (logged in)</param>
        public FileTransferBase(Advertisement aAdvertisement, ClientWS aWebService)
            : this()
        {
            mAdvertisement = aAdvertisement;
            mWebService = aWebService;
        }

        public FileTransferBase()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The advertisement the file belongs to; null means the XML export file.
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
            set { mAdvertisement = value; }
        }

        public ClientWS WebService
        {
            get { return mWebService; }
            set { mWebService = value; }
        }

        public string LocalFilePath
        {
            get { return mLocalFilePath; }
            set { mLocalFilePath = value; }
        }

        public string LocalFileName
        {
            get { return mLocalFileName; }
            set { mLocalFileName = value; }
        }

        /// <summary>
        /// MD5 hash of the local file (upper-case hex), set by CheckLocalFileHash.
        /// </summary>
        public string LocalFileHash
        {
            get { return mLocalFileHash; }
            set { mLocalFileHash = value; }
        }

        /// <summary>
        /// The hash the server computed of the received file.
        /// </summary>
        public string RemoteFileHash
        {
            get { return mRemoteFileHash; }
            set { mRemoteFileHash = value; }
        }

        /// <summary>
        /// Bytes of the file already transferred.
        /// </summary>
        public long Offset
        {
            get { return mOffset; }
            set { mOffset = value; }
        }

        public int ChunkSize
        {
            get { return mChunkSize; }
            set { mChunkSize = value; }
        }

        /// <summary>
        /// Tune the chunk size to the measured speed instead of keeping ChunkSize.
        /// </summary>
        public bool AutoSetChunkSize
        {
            get { return mAutoSetChunkSize; }
            set { mAutoSetChunkSize = value; }
        }

        /// <summary>
        /// Every how many chunks the speed is measured when AutoSetChunkSize is on.
        /// </summary>
        public int ChunkSizeSampleInterval
        {
            get { return mChunkSizeSampleInterval; }
            set { mChunkSizeSampleInterval = value; }
        }

        /// <summary>
        /// Start of the sampled chunk's transfer.
        /// </summary>
        public DateTime StartTime
        {
            get { return mStartTime; }
            set { mStartTime = value; }
        }

        public int NumRetries
        {
            get { return mNumRetries; }
            set { mNumRetries = value; }
        }

        public int MaxRetries
        {
            get { return mMaxRetries; }
            set { mMaxRetries = value; }
        }

        /// <summary>
        /// Commit the upload with the local hash, for the server to compare.
        /// </summary>
        public bool IncludeHashVerification
        {
            get { return mIncludeHashVerification; }
            set { mIncludeHashVerification = value; }
        }

        public Thread HashThread
        {
            get { return mHashThread; }
            set { mHashThread = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Computes LocalFileHash from the file at LocalFilePath.
        /// </summary>
        public void CheckLocalFileHash()
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = new FileStream(LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                LocalFileHash = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Sets ChunkSize from the time the sampled chunk took since StartTime, so that a chunk
        /// takes about cPreferredTransferDuration, and within what one request to the server may
        /// carry (Base64 grows the chunk by a third).
        /// </summary>
        protected void CalcAndSetChunkSize()
        {
            if (mMaxRequestLength == 0)
            {
                mMaxRequestLength = WebService.CompanySession_GetMaxRequestLength();
            }
            double elapsed = Math.Max(1, (DateTime.Now - StartTime).TotalMilliseconds);
            long chunkSize = (long)(ChunkSize * cPreferredTransferDuration / elapsed);
            long maxChunkSize = (mMaxRequestLength - cRequestOverhead) / 4 * 3;
            ChunkSize = (int)Math.Max(cMinChunkSize, Math.Min(chunkSize, maxChunkSize));
        }

        /// <summary>
        /// Size in bytes as text, e.g. 1536 gives "1.5 KB".
        /// </summary>
        public static string CalcFileSize(long aNumBytes)
        {
            if (aNumBytes >= 1048576)
                return string.Format("{0:0.0} MB", aNumBytes / 1048576.0);
            if (aNumBytes >= 1024)
                return string.Format("{0:0.0} KB", aNumBytes / 1024.0);
            return string.Format("{0} B", aNumBytes);
        }

        #endregion
    }
}
