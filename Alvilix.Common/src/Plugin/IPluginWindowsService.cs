namespace Alvilix.Common.Plugin
{
  /// <summary>
  /// Events of Windows service
  /// </summary>
  public interface IPluginWindowsService: IPlugin
  {
    /// <summary>
    /// Service plugins are driven through Start and Stop by the host.
    /// </summary>
    void Start();
    void Stop();
  }
}
