using System.ComponentModel.Composition;
using System.Windows.Controls;

using GisCore;
using GisCore.PluginInterfaces;

namespace GisMainFormCore
{
    /// <summary>
    /// The map window with the left panel for the LeftPanel menu controls, the map itself comes from plugins
    /// </summary>
    [Export(typeof(IMapContainer))]
    [Export(typeof(IPluginWindow))]
    public class MapContainer : DockPanel, IMapContainer, IPluginWindow
    {
        readonly StackPanel _leftPanel = new StackPanel();

        public MapContainer()
        {
            // Added first, so content added later as the last child fills the space right of the
            // panel.
            SetDock(_leftPanel, Dock.Left);
            Children.Add(_leftPanel);
        }

        public Panel LeftPanel
        {
            get { return _leftPanel; }
        }

        public string Title
        {
            get { return "Mapa"; }
        }

        public bool IsMap
        {
            // Marks this container as the map window among the exported IPluginWindow parts.
            get { return true; }
        }
    }
}
