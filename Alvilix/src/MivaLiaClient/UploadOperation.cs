using System;
using Alvilix.MivaLiaClient.ECWS;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Class for operation information
    /// </summary>
    public class UploadOperation
    {
        private OperationStatus mStatus;
        private Advertisement mAdvertisement;
        private DataGridViewProgressCell mProgressCell;
        private string mText = string.Empty;
        /// <summary>
        /// Both constructors overwrite this -1, so an operation's ID is never -1.
        /// </summary>
        private int mID = -1;

        #region Constructors

        /// <summary>
        /// aAdvertisement must not be null, because its ID is read straight away. The operation's
        /// ID is the advertisement's ID.
        /// </summary>
        public UploadOperation(Advertisement aAdvertisement, string aText, DataGridViewProgressCell aProgressCell)
        {
            mID = aAdvertisement.ID;
            mText = aText;
            mAdvertisement = aAdvertisement;
            mProgressCell = aProgressCell;
        }

        /// <summary>
        /// Operations created from text alone all share ID 0. Their Advertisement and ProgressCell
        /// stay null, so callers must check before using them.
        /// </summary>
        public UploadOperation(string aText)
        {
            mID = 0;
            mText = aText;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get or set operation status
        /// </summary>
        public OperationStatus Status
        {
            get { return mStatus; }
            // No transition rules apply, and the status starts at the enum's default value.
            set { mStatus = value; }
        }

        /// <summary>
        /// Get operation text
        /// </summary>
        public string Text
        {
            get { return mText; }
        }

        /// <summary>
        /// Get opration Advertisement
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
        }

        /// <summary>
        /// Get upload operation progress cell which notify user about upload operation progress
        /// </summary>
        public DataGridViewProgressCell ProgressCell
        {
            get { return mProgressCell; }
        }

        /// <summary>
        /// Get operation ID
        /// </summary>
        public int ID
        {
            get { return mID; }
        }

        #endregion
    }

    /// <summary>
    /// Class for UploadOperationStarted event
    /// </summary>
    public class UploadOperationStartedEventArgs : EventArgs
    {
        private Advertisement mAdvertisement;

        #region Constructors

        public UploadOperationStartedEventArgs(Advertisement aAdvertisement)
        {
            mAdvertisement = aAdvertisement;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get Advertisement
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
        }

        #endregion
    }

    /// <summary>
    /// Class for UploadOperationAdded event
    /// </summary>
    public class UploadOperationAddedEventArgs : EventArgs
    {
        private UploadOperation mOperation;

        #region Constructors

        public UploadOperationAddedEventArgs(UploadOperation aOperation)
        {
            mOperation = aOperation;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get operation which added to collection
        /// </summary>
        public UploadOperation Operation
        {
            get { return mOperation; }
        }

        #endregion
    }

    /// <summary>
    /// Class for UploadOperationEnded event
    /// </summary>
    public class UploadOperationEndedEventArgs : EventArgs
    {
        private Advertisement mAdvertisement;

        /// <summary>
        /// Stored exactly as passed, including null.
        /// </summary>
        private Exception mException;

        #region Constructors

        public UploadOperationEndedEventArgs(Advertisement aAdvertisement, Exception aException)
        {
            mAdvertisement = aAdvertisement;
            mException = aException;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get Advertisement
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
        }

        /// <summary>
        /// Get Exception
        /// </summary>
        public Exception Exception
        {
            get { return mException; }
        }

        #endregion
    }

    /// <summary>
    /// Class for UploadOperationProgressChanged event
    /// </summary>
    public class UploadOperationProgressChangedEventArgs : EventArgs
    {
        private Advertisement mAdvertisement;
        /// <summary>
        /// Stored as given, with no check that it lies between 0 and 100.
        /// </summary>
        private int mProgressPercentage;
        private string mMessage = string.Empty;

        #region Constructors

        public UploadOperationProgressChangedEventArgs(Advertisement aAdvertisement, int aProgressPercentage, string aMessage)
        {
            mAdvertisement = aAdvertisement;
            mProgressPercentage = aProgressPercentage;
            // A null aMessage replaces the empty-string default, so Message can be null.
            mMessage = aMessage;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get Advertisement
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
        }

        /// <summary>
        /// Get Message
        /// </summary>
        public string Message
        {
            get { return mMessage; }
        }

        /// <summary>
        /// Get ProgressValue
        /// </summary>
        public int ProgressPercentage
        {
            get { return mProgressPercentage; }
        }

        #endregion
    }

    /// <summary>
    /// Class for StatusUpdate
    /// </summary>
    public class StatusUpdate : EventArgs
    {
        private Advertisement mAdvertisement;
        private string mMessage = string.Empty;

        #region Constructors

        public StatusUpdate(Advertisement aAdvertisement, string aMessage)
        {
            mAdvertisement = aAdvertisement;
            mMessage = aMessage;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get Advertisement
        /// </summary>
        public Advertisement Advertisement
        {
            get { return mAdvertisement; }
        }

        /// <summary>
        /// Get Text
        /// </summary>
        public string Message
        {
            get { return mMessage; }
        }

        #endregion
    }
}
