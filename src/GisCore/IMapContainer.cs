using System.Windows.Controls;

namespace GisCore
{
    /// <summary>
    /// MapContainer implements this and is also exported as the map window.
    /// </summary>
    public interface IMapContainer
    {
        /// <summary>
        /// Panel on the left of the map for the LeftPanel menu controls
        /// </summary>
        Panel LeftPanel { get; }
    }
}
