namespace GisCore
{
    public class MenuControlRegistration
    {
        /// <summary>
        /// Order relatively to other MenuControls of the same parent
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Decides how Path is read; an ApplicationMenu control uses an empty path.
        /// </summary>
        public MenuControlType MenuType { get; set; }

        /// <summary>
        /// Names of the parent controls separated by "/", rooted in the ribbon when it starts with "/"
        /// </summary>
        public string Path { get; set; }
    }
}
