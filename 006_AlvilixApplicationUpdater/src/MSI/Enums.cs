using System;

namespace Alvilix.ApplicationUpdater.MSI
{
    /// <summary>
    /// Names and values follow Windows Installer constants, so they must not be renumbered.
    /// </summary>
    public enum InstallLevel
    {
        Default = 0,
        Minimum = 1,
        /// <summary>
        /// Maximum is 0xffff, which is 65535.
        /// </summary>
        Maximum = 0xffff
    }

    public enum InstallMode
    {
        /// <summary>
        /// Only Default is zero. The special modes are negative.
        /// </summary>
        NoSourceResolution = -3,
        NoDetection = -2,
        Existing = -1,
        Default = 0
    }

    public enum InstallLogMode
    {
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

    public enum DBPresist
    {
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
        /// Current is zero, so it means no architecture bit is set.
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
        /// MachineAssign is zero, the value when UserAssign is not set.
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
        /// The four results are distinct values from 0 to 3, not bits.
        /// </summary>
        False = 0x0,
        True = 0x1,
        None = 0x2,
        Error = 0x3
    }
}
