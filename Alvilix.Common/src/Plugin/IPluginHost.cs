/*
 * Host contract exposing read-only lists of plugins and of Windows-service plugins.
 */
using System.Collections.Generic;

namespace Alvilix.Common.Plugin
{
  /// <summary>
  /// Plugins collection 
  /// </summary>
  public interface IPluginHost
  {
    IList<IPlugin> Plugins
    { get; }

    IList<IPluginWindowsService> PluginWindowsServices
    { get; }
  }
}
