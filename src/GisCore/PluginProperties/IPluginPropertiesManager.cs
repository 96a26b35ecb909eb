/*
 * Declares a settings manager that exposes an array of plugin settings and Save.
 */
namespace GisCore.PluginProperties
{
    public interface IPluginPropertiesManager
    {
        IPluginProperties[] PluginProperties { get; }

        void Save();
    }
}
