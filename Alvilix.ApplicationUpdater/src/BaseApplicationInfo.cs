using System;

using Alvilix.Common;

namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Base application information about downloaded app and current executed application.
    /// </summary>
    public class BaseApplicationInfo
    {
        //variables
        private string mName = string.Empty;
        /// <summary>
        /// Strings start empty rather than null when the parameterless constructor is used. The
        /// full constructor may still store nulls.
        /// </summary>
        private string mExecutableFile = string.Empty;
        private string mVersion = string.Empty;
        private string mBuild = string.Empty;
        private string mProductId = string.Empty;
        private string mPackageName = string.Empty;
        /// <summary>
        /// MinValue stands for a release time that was never set.
        /// </summary>
        private DateTime mReleased = DateTime.MinValue;
        /// <summary>
        /// Neither constructor sets Action, so it stays None until assigned.
        /// </summary>
        private UpdateAction mAction = UpdateAction.None;

        private long mSize = 0;
        private Uri mReleaseNotesUri = null;
        /// <summary>
        /// The full constructor does not set this. It must be assigned before StartDownload, which
        /// passes it straight to the web client.
        /// </summary>
        private Uri mFileUri = null;
        /// <summary>
        /// With no initializer this holds the enum's zero value until set.
        /// </summary>
        private VersionType mVersionType;

        /// <summary>
        /// Constructor created with specific values for information about app.
        /// </summary>
        /// <param name="aName">Name of application or product</param>
        /// <param name="aExecutableFile">Binary executable (exe) file.</param>
        /// <param name="aVersion">Version of application.</param>
        /// <param name="aBuild">Build version of app</param>
        /// <param name="aProductId">Product id or his GUID.</param>
        /// <param name="aPackageName">Name of file name to download</param>
        /// <param name="aReleaseNotesUri">Release notes file or html web site link</param>
        /// <param name="aReleased">Released time.</param>
        public BaseApplicationInfo(string aName, string aExecutableFile, string aVersion, string aBuild, long aSize, string aProductId, string aPackageName, Uri aReleaseNotesUri, DateTime aReleased, VersionType aVersionType)
        {
            mName = aName;
            mExecutableFile = aExecutableFile;
            mVersion = aVersion;
            mBuild = aBuild;
            mSize = aSize;
            mProductId = aProductId;
            // StartDownload uses this as the local file path, and it must resolve inside the
            // current directory.
            mPackageName = aPackageName;
            mReleaseNotesUri = aReleaseNotesUri;
            mReleased = aReleased;
            mVersionType = aVersionType;
        }
        /// <summary>
        /// Constructor created with empty values for information about app.
        /// </summary>
        public BaseApplicationInfo()
        {
        }
        /// <summary>
        /// Name of application or product.
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// Binary executable (exe) file.
        /// </summary>
        public string ExecutableFile
        {
            get { return mExecutableFile; }
            set { mExecutableFile = value; }
        }
        /// <summary>
        /// Version of application.
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        /// <summary>
        /// Build version of app.
        /// </summary>
        public string Build
        {
            get { return mBuild; }
            set { mBuild = value; }
        }

        /// <summary>
        /// Size of package file to download.
        /// </summary>
        public long Size
        {
            get { return mSize; }
            set { mSize = value; }
        }

        /// <summary>
        /// Product id or his GUID.
        /// </summary>
        public string ProductId
        {
            get { return mProductId; }
            set { mProductId = value; }
        }

        /// <summary>
        /// Name of file name to download.
        /// </summary>
        public string PackageName
        {
            get { return mPackageName; }
            // Changing this after the check in StartDownload has no effect on a download already
            // started.
            set { mPackageName = value; }
        }

        /// <summary>
        /// Release notes file or html web site link.
        /// </summary>
        public Uri ReleaseNotesUri
        {
            get { return mReleaseNotesUri; }
            set { mReleaseNotesUri = value; }
        }

        /// <summary>
        /// Released time.
        /// </summary>
        public DateTime Released
        {
            get { return mReleased; }
            set { mReleased = value; }
        }

        /// <summary>
        /// Destination of app.
        /// </summary>
        public UpdateAction Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

        /// <summary>
        /// Hold information where to get release file to download.
        /// </summary>
        public Uri FileUri
        {
            get { return mFileUri; }
            set { mFileUri = value; }
        }

        /// <summary>
        /// One of VersionTypes, which app will be in.
        /// </summary>
        public VersionType VersionType
        {
            get { return mVersionType; }
            set { mVersionType = value; }
        }
    }
}
