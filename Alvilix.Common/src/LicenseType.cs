namespace Alvilix.Common
{
  /// <summary>
  /// LicenseType
  /// </summary>
  public enum LicenseType
  {
    Unlimited,
    Demo,
    /// <summary>
    /// Fixed at 255 like ApplicationName.None.
    /// </summary>
    None = 255,
  }
}
