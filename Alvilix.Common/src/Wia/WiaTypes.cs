/*
 * Enumerations for WIA device types and item flags, plus transfer progress states.
 */
using System;

namespace Alvilix.Common.Wia
{
  [Flags]
  public enum WiaDevType
  { 
    Default = 0x00000000,
    Scanner = 0x00010000,
    DigiCam = 0x00020000,
    Video = 0x00030000,
    /// <summary>
    /// Type values share bits 16-19: Video 0x30000 is Scanner|DigiCam, so a single-bit test for
    /// DigiCam is also true for Video, while equality on the masked value tells them apart.
    /// </summary>
    Mask = 0x000F0000       
  };

  [Flags]
  public enum WiaItemFlag 
  { 
    Free = 0x00000000,
    Image =           0x00000001,
    File =            0x00000002,
    Folder =          0x00000004,
    Root =            0x00000008,
    Analyze =         0x00000010,
    Audio=            0x00000020,
    Device =          0x00000040,
    Deleted =         0x00000080,
    Disconnected =    0x00000100,
    HPanorama =       0x00000200,
    VPanorama =       0x00000400,
    Burst =           0x00000800,
    Storage =         0x00001000,
    Transfer =        0x00002000,
    Generated =       0x00004000,
    HasAttachments =  0x00008000,
    Video =           0x00010000,
    TWAIN =           0x00020000,
    Removed =         unchecked((int)0x80000000),
    /// <summary>
    /// Mask keeps the low 16 flag bits plus Removed; Video and TWAIN lie outside it.
    /// </summary>
    Mask =            unchecked((int)0x8000FFFF)
  }
  
  /// <summary>
  /// WiaHandler sets Ready when it queues an item.
  /// </summary>
  public enum TransState 
  {
    Idle,
    Ready, 
    Transfering,
    Completed
  }
}
