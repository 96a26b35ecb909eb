using System.Windows.Controls;
using GisCore.PluginInterfaces;

namespace GisCore
{
    /// <summary>
    /// Lays out the ribbon and the plugin windows in the main window
    /// </summary>
    public interface IDockManager
    {
        void RegisterRibbon(RibbonControl ribbon);

        /// <param name="checkBox">Shows the window while it is checked, null for the map</param>
        void RegisterWindow(IPluginWindow window, bool isMap, CheckBox checkBox);

        void SetDefaultLayout();

        void SaveUserLayout();

        void LoadUserLayout();

        /// <summary>
        /// Check this before LoadUserLayout: DockManager reads the layout file unchecked, so
        /// loading a missing layout throws.
        /// </summary>
        bool UserLayoutExist { get; }
    }
}
