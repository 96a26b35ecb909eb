namespace GisCore.PluginInterfaces
{
    /// <summary>
    /// A plugin window, a WPF element shown by the dock manager
    /// </summary>
    public interface IPluginWindow
    {
        string Title { get; }

        /// <summary>
        /// True only for the map, which DockManager places in the middle without a check box.
        /// </summary>
        bool IsMap { get; }
    }
}
