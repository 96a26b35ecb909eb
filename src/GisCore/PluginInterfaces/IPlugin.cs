/*
 * Declares the plugin contract: a single, argument-less Initialized notification method.
 */
namespace GisCore.PluginInterfaces
{
    public interface IPlugin
    {
        void Initialized();
    }
}
