using System;
using System.Windows;

namespace GisCore.PluginProperties
{
    /// <summary>
    /// Settings of a plugin, edited in the option window as a copy
    /// </summary>
    public interface IPluginProperties : ICloneable
    {
        PluginInfo GetPluginInfo();

        /// <summary>
        /// Editor of the settings, null for the default property grid
        /// </summary>
        UIElement GetControl();

        /// <summary>
        /// Takes over the values of the edited copy
        /// </summary>
        void Update(IPluginProperties source);
    }
}
