/*
 * Declares a marker interface that extends IPlugin with no members of its own.
 */
namespace GisCore.PluginInterfaces
{
    public interface ISinglePlugin : IPlugin
    {
    }
}
