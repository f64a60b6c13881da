/*
 * Enumerates application identities; members count from zero, None is 255.
 */
namespace Alvilix.Common
{
  /// <summary>
  /// ApplicationName
  /// </summary>
  public enum ApplicationName
  { 
    Misag,
    Ertos,
    AlvilixUpdater,
    PhotoSorter,
    MivaLia,
    None = 255,
  }
}
