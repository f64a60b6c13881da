/*
 * Plugin contract whose only member is a settable reference to its host.
 */
namespace Alvilix.Common.Plugin
{
  public interface IPlugin
  {
    IPluginHost Host
    { get; set; }
  }
}
