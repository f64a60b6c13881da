/*
 * Managed copies of Windows Installer constants used by the updater's MSI layer. Enums marked
 * [Flags] are bit masks that combine with |, while the others hold one value at a time.
 */
using System;

namespace Alvilix.ApplicationUpdater.MSI
{
    public enum InstallLevel
    {
        Default = 0,
        Minimum = 1,
        Maximum = 0xffff
    }

    public enum InstallMode
    {
        NoSourceResolution = -3,
        NoDetection = -2,
        Existing = -1,
        Default = 0
    }

    public enum InstallLogMode
    {
        /// <summary>
        /// Each value is a distinct power of two from 1 to 65536, so several kinds can be OR-ed
        /// into one mask even though the enum has no [Flags] attribute.
        /// </summary>
        FatalExit = 1,
        Error = 2,
        Warning = 4,
        User = 8,
        Info = 16,
        ResolveSource = 32,
        OutOfDiskSpace = 64,
        ActionStart = 128,
        ActionData = 256,
        CommonData = 512,
        PropertyDump = 1024,
        Verbose = 2048,
        ExtraDebug = 4096,
        Progress = 8192,
        Initialize = 16384,
        Terminate = 32768,
        ShowDialog = 65536
    }

    [Flags()]
    public enum InstallLogAttributes
    {
        Append = 1,
        FlushEachLine = 2
    }

    public enum InstallType
    {
        Default,
        NetworkImage,
        SingleInstance
    }

    [Flags()]
    public enum InstallFeatureAttribute
    {
        FavorLocal = 1,
        FavorSource = 2,
        FollowParent = 4,
        FavorAdvertise = 8,
        DisallowAdvertise = 16,
        NoUnsupportedAdvertise = 32
    }

    public enum DBPersist
    {
        /// <summary>
        /// Plain sequential open modes, not bits, so exactly one is passed at a time.
        /// </summary>
        MSIDBOPEN_READONLY = 0,
        MSIDBOPEN_TRANSACT = 1,
        MSIDBOPEN_DIRECT = 2,
        MSIDBOPEN_CREATE = 3,
        MSIDBOPEN_CREATEDIRECT = 4
    }

    [Flags()]
    public enum ArchitectureFlags
    {
        /// <summary>
        /// Current is zero, so it means no architecture bit is set, and HasFlag(Current) is true
        /// for every value.
        /// </summary>
        Current = 0x0,
        X86 = 0x1,
        IA64 = 0x2,
        AMD64 = 0x4
    }

    [Flags()]
    public enum AdvertiseFlags
    {
        /// <summary>
        /// MachineAssign is zero, so a value counts as machine assignment whenever the UserAssign
        /// bit is clear.
        /// </summary>
        MachineAssign = 0x0,
        UserAssign = 0x1
    }

    [Flags()]
    public enum AdvertiseOptionFlags
    {
        None = 0x0,
        Instance = 0x1
    }

    public enum CostTree
    {
        SelfOnly = 0,
        Children = 1,
        Parents = 2,
        Reserved = 3
    }

    public enum Condition
    {
        /// <summary>
        /// Four outcomes rather than a bool, so None and Error need handling apart from False.
        /// </summary>
        False = 0x0,
        True = 0x1,
        None = 0x2,
        Error = 0x3
    }

    /// <summary>
    /// User interface level of the installer's own dialogs (INSTALLUILEVEL).
    /// </summary>
    public enum InstallUILevel
    {
        None = 2
    }

    /// <summary>
    /// Requested state of a product (INSTALLSTATE).
    /// </summary>
    public enum InstallState
    {
        Absent = 2
    }

    /// <summary>
    /// Kind of a message sent to the external UI handler (INSTALLMESSAGE); it is the top byte of
    /// the message type.
    /// </summary>
    public enum InstallMessage : uint
    {
        /// <summary>
        /// Each value sets only the top byte, so masking a received type with 0xFF000000 yields a
        /// member; for example, 0x0A000000 is Progress.
        /// </summary>
        FatalExit = 0x00000000,
        Error = 0x01000000,
        Warning = 0x02000000,
        User = 0x03000000,
        Info = 0x04000000,
        FilesInUse = 0x05000000,
        ResolveSource = 0x06000000,
        OutOfDiskSpace = 0x07000000,
        ActionStart = 0x08000000,
        ActionData = 0x09000000,
        Progress = 0x0A000000,
        CommonData = 0x0B000000,
        Initialize = 0x0C000000,
        Terminate = 0x0D000000,
        ShowDialog = 0x0E000000
    }
}
