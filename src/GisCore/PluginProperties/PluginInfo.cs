/*
 * Holds descriptive plugin data: a single settable Title string.
 */
namespace GisCore.PluginProperties
{
    public class PluginInfo
    {
        public string Title { get; set; }
    }
}
