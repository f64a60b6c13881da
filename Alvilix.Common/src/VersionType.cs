namespace Alvilix.Common
{
  /// <summary>
  /// VersionType
  /// </summary>
  public enum VersionType
  {
    /// <summary>
    /// Values are implicit, so reordering changes stored numbers.
    /// </summary>
    Upgrade,
    ServicePack,
    Stable,
    Test,
    /// <summary>
    /// Product editions the client reports (Config.Version) and licence keys carry.
    /// </summary>
    Free,
    Universal,
  }
}
