using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace GisCore
{
    /// <summary>
    /// The ribbon of the main form with the application menu and the list of the windows
    /// </summary>
    [Export]
    public partial class RibbonControl : UserControl
    {
        /// <summary>
        /// Exported with the default creation policy, so the container hands out one shared ribbon.
        /// </summary>
        public RibbonControl()
        {
            InitializeComponent();
        }
    }
}
