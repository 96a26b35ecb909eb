using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems.Layout
{
    /// <summary>
    /// Layout group ribbon control
    /// </summary>
    public class LayoutRibbonGroup: MenuControl
    {
        #region implementations of MenuControl
        protected override MenuControlRegistration GetRegistration()
        {
            // Its one-element path is shorter than its buttons' paths, so the group is attached to
            // the tab before they look for it.
            return new MenuControlRegistration()
            {
                Index = 0,//Is order ID relatively to other MenuControls
                MenuType = MenuControlType.Ribbon, //It's a Ribbon Control so the parent should have been found as a ribbon conrol
                Path = "HomeRibbonTab" //The path means that a repository object is Ribon group or part of the group
            };
        }
        protected override System.Windows.FrameworkElement GetRegistrationControl()
        {
            // Name must equal the class name, because the layout buttons' paths end with
            // nameof(LayoutRibbonGroup).
            var group = new RadRibbonGroup()
            {
                Header = "Layout",
                Name = this.GetType().Name,
                Icon=null
            };
            return group;
        }
        #endregion
    }
}
