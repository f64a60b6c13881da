// Stand-in for the WIA 2.0 automation library (Windows Image Acquisition, wiaaut.dll, imported as
// the namespace WIA), which exists only on Windows. Only the members the MivaLia client calls.
//
// A camera here is a folder of JPEG files. The folders are named by the environment variable
// MIVALIA_WIA_CAMERA_DIR or, when it is not set, by the appSettings key "WiaCameraDir" of the
// program's .config file; several folders are separated by the path separator (':' on Linux,
// ';' on Windows). Each existing folder is one camera device: its subfolders are folder items and
// its *.jpg / *.jpeg files are image items, like the DCIM tree of a real camera. Transfer hands
// back the file, and ImageFile.SaveFile copies it. A folder that appears or disappears raises the
// device connected / disconnected event for those who registered it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace WIA
{
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType = 0,
        ScannerDeviceType = 1,
        CameraDeviceType = 2,
        VideoDeviceType = 3
    }

    /// <summary>Event IDs, spelled as WIA sends them.</summary>
    public static class EventID
    {
        public const string wiaEventDeviceConnected = "{A28BBADE-64B6-11D2-A231-00C04FA31809}";
        public const string wiaEventDeviceDisconnected = "{143E4E83-6497-11D2-A231-00C04FA31809}";
    }

    /// <summary>Image format IDs.</summary>
    public static class FormatID
    {
        public const string wiaFormatBMP = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
    }

    public delegate void _IDeviceManagerEvents_OnEventEventHandler(string EventID, string DeviceID, string ItemID);

    public interface DeviceManager
    {
        DeviceInfos DeviceInfos { get; }
        void RegisterEvent(string EventID, string DeviceID = "*");
        void UnregisterEvent(string EventID, string DeviceID = "*");
        event _IDeviceManagerEvents_OnEventEventHandler OnEvent;
    }

    public interface DeviceInfos : IEnumerable
    {
        int Count { get; }
        /// <summary>1-based index, or the device ID.</summary>
        DeviceInfo this[object Index] { get; }
    }

    public interface DeviceInfo
    {
        string DeviceID { get; }
        WiaDeviceType Type { get; }
        Properties Properties { get; }
        Device Connect();
    }

    public interface IDevice
    {
        string DeviceID { get; }
        WiaDeviceType Type { get; }
        Properties Properties { get; }
        Items Items { get; }
    }

    public interface Device : IDevice
    {
    }

    public interface Items : IEnumerable
    {
        int Count { get; }
        /// <summary>1-based index.</summary>
        Item this[int Index] { get; }
    }

    public interface Item
    {
        string ItemID { get; }
        Properties Properties { get; }
        Items Items { get; }
        object Transfer(string FormatID = WIA.FormatID.wiaFormatBMP);
    }

    public interface Properties : IEnumerable
    {
        int Count { get; }
        /// <summary>By name or by property ID.</summary>
        Property this[object Index] { get; }
        Property get_Item(ref object Index);
        bool Exists(ref object Index);
    }

    public interface Property
    {
        string Name { get; }
        int PropertyID { get; }
        object get_Value();
        void set_Value(ref object pvResult);
    }

    public interface Vector
    {
        object get_BinaryData();
    }

    public interface ImageFile
    {
        string FormatID { get; }
        string FileExtension { get; }
        int Width { get; }
        int Height { get; }
        Vector FileData { get; }
        void SaveFile(string Filename);
    }

    /// <summary>
    /// The device manager: lists the camera folders and watches them for the connect and
    /// disconnect events registered through RegisterEvent. Events arrive on the synchronization
    /// context of the thread that created the manager (the UI thread), as WIA's do.
    /// </summary>
    public class DeviceManagerClass : DeviceManager, IDisposable
    {
        internal const string SettingName = "MIVALIA_WIA_CAMERA_DIR";
        private const int WIA_ERROR_OFFLINE = unchecked((int)0x80210005);

        private readonly SynchronizationContext mContext = SynchronizationContext.Current;
        private readonly HashSet<string> mRegisteredEvents = new HashSet<string>();
        private Timer mWatchTimer;
        private HashSet<string> mKnownDevices = new HashSet<string>();

        public event _IDeviceManagerEvents_OnEventEventHandler OnEvent;

        public DeviceInfos DeviceInfos
        {
            get { return new DeviceInfoCollection(FindCameras()); }
        }

        /// <summary>
        /// The DeviceID argument is ignored, so a registered event fires for every folder camera,
        /// whereas WIA limits it to the named device unless "*" is given.
        /// </summary>
        public void RegisterEvent(string EventID, string DeviceID = "*")
        {
            lock (mRegisteredEvents)
            {
                mRegisteredEvents.Add(EventID);
                if (mWatchTimer == null)
                {
                    mKnownDevices = new HashSet<string>(FindCameras().Select(c => c.DeviceID));
                    // The folders are compared with the set taken here once a second, so a change
                    // is reported up to a second late, and a folder that appears and vanishes
                    // between two polls raises nothing; WIA reports each connect and disconnect as
                    // the device raises it.
                    mWatchTimer = new Timer(WatchCameras, null, 1000, 1000);
                }
            }
        }

        public void UnregisterEvent(string EventID, string DeviceID = "*")
        {
            lock (mRegisteredEvents)
            {
                mRegisteredEvents.Remove(EventID);
            }
        }

        public void Dispose()
        {
            if (mWatchTimer != null)
            {
                mWatchTimer.Dispose();
                mWatchTimer = null;
            }
        }

        private void WatchCameras(object aState)
        {
            HashSet<string> lCurrent = new HashSet<string>(FindCameras().Select(c => c.DeviceID));
            foreach (string lID in lCurrent.Where(d => !mKnownDevices.Contains(d)))
            {
                Raise(EventID.wiaEventDeviceConnected, lID);
            }
            foreach (string lID in mKnownDevices.Where(d => !lCurrent.Contains(d)))
            {
                Raise(EventID.wiaEventDeviceDisconnected, lID);
            }
            mKnownDevices = lCurrent;
        }

        private void Raise(string aEventID, string aDeviceID)
        {
            lock (mRegisteredEvents)
            {
                if (!mRegisteredEvents.Contains(aEventID))
                    return;
            }
            _IDeviceManagerEvents_OnEventEventHandler lHandler = OnEvent;
            if (lHandler == null)
                return;
            if (mContext != null)
                mContext.Post(delegate { lHandler(aEventID, aDeviceID, string.Empty); }, null);
            else
                lHandler(aEventID, aDeviceID, string.Empty);
        }

        /// <summary>The camera folders that exist now, in the order the setting names them.</summary>
        internal static List<FolderCamera> FindCameras()
        {
            string lSetting = Environment.GetEnvironmentVariable(SettingName);
            if (string.IsNullOrEmpty(lSetting))
            {
                lSetting = ConfigurationManager.AppSettings["WiaCameraDir"];
            }
            List<FolderCamera> lCameras = new List<FolderCamera>();
            if (string.IsNullOrEmpty(lSetting))
                return lCameras;

            string[] lFolders = lSetting.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lFolders.Length; i++)
            {
                if (Directory.Exists(lFolders[i]))
                {
                    lCameras.Add(new FolderCamera(i, Path.GetFullPath(lFolders[i])));
                }
            }
            return lCameras;
        }

        internal static COMException Offline()
        {
            return new COMException("The device is offline.", WIA_ERROR_OFFLINE);
        }
    }

    internal sealed class DeviceInfoCollection : DeviceInfos
    {
        private readonly List<FolderCamera> mCameras;

        public DeviceInfoCollection(List<FolderCamera> aCameras)
        {
            mCameras = aCameras;
        }

        public int Count
        {
            get { return mCameras.Count; }
        }

        public DeviceInfo this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    FolderCamera lCamera = mCameras.FirstOrDefault(c => c.DeviceID == (string)Index);
                    // An unknown device ID throws ArgumentException here, where WIA throws a
                    // COMException.
                    if (lCamera == null)
                        throw new ArgumentException("No such device", "Index");
                    return lCamera;
                }
                // An index outside 1..Count throws ArgumentOutOfRangeException from the list, not
                // WIA's COMException.
                return mCameras[Convert.ToInt32(Index) - 1];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return mCameras.GetEnumerator();
        }
    }

    /// <summary>One camera folder: it is its own DeviceInfo and, once connected, its Device.</summary>
    internal sealed class FolderCamera : DeviceInfo, Device
    {
        private readonly string mFolder;
        private readonly string mDeviceID;
        private readonly PropertyCollection mProperties;

        public FolderCamera(int aIndex, string aFolder)
        {
            mFolder = aFolder;
            mDeviceID = string.Format("{{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}}\\{0:D4}", aIndex);
            string lName = new DirectoryInfo(aFolder).Name;
            // Only these six device properties exist; asking for any other name or ID throws a
            // COMException from the collection, though a WIA camera answers many more.
            mProperties = new PropertyCollection(
                new FolderProperty("Unique Device ID", 2, mDeviceID),
                new FolderProperty("Manufacturer", 3, "MivaLia WIA stand-in"),
                new FolderProperty("Description", 4, string.Format("Folder camera {0}", aFolder)),
                new FolderProperty("Type", 5, (int)WiaDeviceType.CameraDeviceType << 16),
                new FolderProperty("Name", 7, lName),
                new FolderProperty("Port", 8, aFolder));
        }

        public string DeviceID
        {
            get { return mDeviceID; }
        }

        public WiaDeviceType Type
        {
            get { return WiaDeviceType.CameraDeviceType; }
        }

        public Properties Properties
        {
            get { return mProperties; }
        }

        public Items Items
        {
            get
            {
                if (!Directory.Exists(mFolder))
                    throw DeviceManagerClass.Offline();
                return FolderItem.ReadFolder(mFolder, string.Format("{0}\\Root", mDeviceID.Substring(mDeviceID.Length - 4)));
            }
        }

        public Device Connect()
        {
            if (!Directory.Exists(mFolder))
                throw DeviceManagerClass.Offline();
            return this;
        }
    }

    internal sealed class ItemCollection : Items
    {
        private readonly List<Item> mItems;

        public ItemCollection(List<Item> aItems)
        {
            mItems = aItems;
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public Item this[int Index]
        {
            // Likewise, an index outside 1..Count throws ArgumentOutOfRangeException rather than a
            // COMException.
            get { return mItems[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }
    }

    /// <summary>A subfolder (folder item, with children) or a JPEG file (image item).</summary>
    internal sealed class FolderItem : Item
    {
        private const int ImageItemFlag = 0x1;
        private const int FolderItemFlag = 0x4;

        private readonly string mPath;
        private readonly string mItemID;
        private readonly bool mIsFolder;

        private FolderItem(string aPath, string aItemID, bool aIsFolder)
        {
            mPath = aPath;
            mItemID = aItemID;
            mIsFolder = aIsFolder;
        }

        internal static Items ReadFolder(string aFolder, string aParentID)
        {
            List<Item> lItems = new List<Item>();
            foreach (string lDir in Directory.GetDirectories(aFolder).OrderBy(d => d, StringComparer.Ordinal))
            {
                lItems.Add(new FolderItem(lDir, string.Format("{0}\\{1}", aParentID, Path.GetFileName(lDir)), true));
            }
            foreach (string lFile in Directory.GetFiles(aFolder).OrderBy(f => f, StringComparer.Ordinal))
            {
                string lExtension = Path.GetExtension(lFile).ToLowerInvariant();
                if (lExtension == ".jpg" || lExtension == ".jpeg")
                {
                    lItems.Add(new FolderItem(lFile, string.Format("{0}\\{1}", aParentID, Path.GetFileNameWithoutExtension(lFile)), false));
                }
            }
            return new ItemCollection(lItems);
        }

        public string ItemID
        {
            get { return mItemID; }
        }

        public Items Items
        {
            get
            {
                if (!mIsFolder)
                    return new ItemCollection(new List<Item>());
                if (!Directory.Exists(mPath))
                    throw DeviceManagerClass.Offline();
                return ReadFolder(mPath, mItemID);
            }
        }

        public Properties Properties
        {
            get
            {
                FileSystemInfo lInfo = mIsFolder ? (FileSystemInfo)new DirectoryInfo(mPath) : new FileInfo(mPath);
                // Only these six item properties exist here; any other, such as the picture
                // dimensions a WIA camera item carries, throws a COMException when looked up.
                return new PropertyCollection(
                    new FolderProperty("Item Name", 4098, mIsFolder ? lInfo.Name : Path.GetFileNameWithoutExtension(mPath)),
                    new FolderProperty("Full Item Name", 4099, mItemID),
                    new FolderProperty("Item Time Stamp", 4100, lInfo.LastWriteTime),
                    new FolderProperty("Item Flags", 4101, mIsFolder ? FolderItemFlag : ImageItemFlag),
                    new FolderProperty("Item Size", 4116, mIsFolder ? 0 : (int)((FileInfo)lInfo).Length),
                    new FolderProperty("Filename extension", 4123, mIsFolder ? string.Empty : Path.GetExtension(mPath).TrimStart('.').ToUpperInvariant()));
            }
        }

        public object Transfer(string FormatID = WIA.FormatID.wiaFormatBMP)
        {
            if (mIsFolder)
                throw new COMException("A folder item holds no image.", unchecked((int)0x80070057));
            if (!File.Exists(mPath))
                throw DeviceManagerClass.Offline();
            // The FormatID argument is ignored, and the item's own JPEG file comes back even for
            // the default BMP, whereas WIA passes the requested format to the device.
            return new FileImage(mPath);
        }
    }

    /// <summary>The transferred picture: the camera's own JPEG file.</summary>
    internal sealed class FileImage : ImageFile, Vector
    {
        private readonly string mPath;
        private int mWidth = -1;
        private int mHeight = -1;

        public FileImage(string aPath)
        {
            mPath = aPath;
        }

        public string FormatID
        {
            get { return WIA.FormatID.wiaFormatJPEG; }
        }

        public string FileExtension
        {
            get { return "jpg"; }
        }

        public int Width
        {
            get { ReadSize(); return mWidth; }
        }

        public int Height
        {
            get { ReadSize(); return mHeight; }
        }

        public Vector FileData
        {
            get { return this; }
        }

        public object get_BinaryData()
        {
            return File.ReadAllBytes(mPath);
        }

        /// <summary>Like WIA, refuses to overwrite an existing file.</summary>
        public void SaveFile(string Filename)
        {
            File.Copy(mPath, Filename, false);
        }

        /// <summary>Reads the width and height from the JPEG's start-of-frame marker.</summary>
        private void ReadSize()
        {
            if (mWidth >= 0)
                return;
            mWidth = mHeight = 0;
            using (BinaryReader lReader = new BinaryReader(File.OpenRead(mPath)))
            {
                if (lReader.ReadByte() != 0xFF || lReader.ReadByte() != 0xD8)
                    return;
                while (lReader.BaseStream.Position < lReader.BaseStream.Length - 4)
                {
                    if (lReader.ReadByte() != 0xFF)
                        continue;
                    byte lMarker = lReader.ReadByte();
                    int lLength = (lReader.ReadByte() << 8) | lReader.ReadByte();
                    if (lMarker >= 0xC0 && lMarker <= 0xCF && lMarker != 0xC4 && lMarker != 0xC8 && lMarker != 0xCC)
                    {
                        lReader.ReadByte();
                        mHeight = (lReader.ReadByte() << 8) | lReader.ReadByte();
                        mWidth = (lReader.ReadByte() << 8) | lReader.ReadByte();
                        return;
                    }
                    lReader.BaseStream.Seek(lLength - 2, SeekOrigin.Current);
                }
            }
        }
    }

    internal sealed class PropertyCollection : Properties
    {
        private readonly List<Property> mProperties;

        public PropertyCollection(params Property[] aProperties)
        {
            mProperties = new List<Property>(aProperties);
        }

        public int Count
        {
            get { return mProperties.Count; }
        }

        public Property this[object Index]
        {
            get
            {
                Property lProperty = Find(Index);
                if (lProperty == null)
                    throw new COMException(string.Format("Property {0} not found.", Index), unchecked((int)0x80070490));
                return lProperty;
            }
        }

        public Property get_Item(ref object Index)
        {
            return this[Index];
        }

        public bool Exists(ref object Index)
        {
            return Find(Index) != null;
        }

        public IEnumerator GetEnumerator()
        {
            return mProperties.GetEnumerator();
        }

        private Property Find(object aIndex)
        {
            int lID;
            if (aIndex is int || (aIndex is string && int.TryParse((string)aIndex, out lID)))
            {
                lID = Convert.ToInt32(aIndex);
                return mProperties.FirstOrDefault(p => p.PropertyID == lID);
            }
            return mProperties.FirstOrDefault(p => string.Equals(p.Name, Convert.ToString(aIndex), StringComparison.OrdinalIgnoreCase));
        }
    }

    internal sealed class FolderProperty : Property
    {
        public FolderProperty(string aName, int aID, object aValue)
        {
            Name = aName;
            PropertyID = aID;
            mValue = aValue;
        }

        private object mValue;

        public string Name { get; private set; }

        public int PropertyID { get; private set; }

        public object get_Value()
        {
            return mValue;
        }

        public void set_Value(ref object pvResult)
        {
            // Any value is kept as given and goes no further than this object, even for properties
            // WIA holds read-only, where WIA refuses the write with an error.
            mValue = pvResult;
        }
    }
}
