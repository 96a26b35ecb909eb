/*
 * Persists each imported plugin settings object as XML, one file per concrete type, named by its
 * full type name in the shared settings folder. Settings are loaded once MEF has filled the
 * import, by deserializing a fresh object and passing it to Update. Save writes them back.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;

using GisCore.PluginProperties;

namespace GisMainFormCore
{
    /// <summary>
    /// Loads and saves the settings of the plugins, one XML file a type
    /// </summary>
    [Export(typeof(IPluginPropertiesManager))]
    public class PluginPropertiesManager : IPluginPropertiesManager, IPartImportsSatisfiedNotification
    {
        [ImportMany]
        IPluginProperties[] _pluginProperties = null;

        public IPluginProperties[] PluginProperties
        {
            get { return _pluginProperties; }
        }

        public void OnImportsSatisfied()
        {
            foreach (var properties in _pluginProperties)
            {
                string file = GetFile(properties);
                // A type with no saved file keeps its default values.
                if (!File.Exists(file)) continue;
                using (var stream = File.OpenRead(file))
                {
                    // Deserializes with the runtime type, and Update copies the values, so the
                    // instance in the array is never replaced.
                    properties.Update((IPluginProperties)new XmlSerializer(properties.GetType()).Deserialize(stream));
                }
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(DockManager.SettingsFolder);
            foreach (var properties in _pluginProperties)
            {
                // File.Create overwrites any earlier file of this type.
                using (var stream = File.Create(GetFile(properties)))
                {
                    new XmlSerializer(properties.GetType()).Serialize(stream, properties);
                }
            }
        }

        static string GetFile(IPluginProperties properties)
        {
            return Path.Combine(DockManager.SettingsFolder, properties.GetType().FullName + ".xml");
        }
    }
}
