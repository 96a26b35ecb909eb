/*
 * Adds an application menu entry that opens a modal options window. On each click, the window's
 * imports are filled from the main form's container.
 */
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems
{
    /// <summary>
    /// Application menu item that opens the option window
    /// </summary>
    class OptionsMenuItem : MenuControl
    {
        /// <summary>
        /// Set by MEF when this part is composed; the click handler reads it, so only a composed
        /// instance can open the window.
        /// </summary>
        [Import]
        IGisMainForm _gisMainForm = null;

        #region implementations of MenuControl
        protected override MenuControlRegistration GetRegistration()
        {
            return new MenuControlRegistration()
            {
                Index = 0,
                MenuType = MenuControlType.ApplicationMenu,
                Path = "" //The application menu needs no path
            };
        }

        protected override System.Windows.FrameworkElement GetRegistrationControl()
        {
            var menuItem = new RadMenuItem()
            {
                Header = "Nastavení"
            };
            menuItem.Click += (sender, e) =>
            {
                // Creates a new window on each click. SatisfyImportsOnce fills its imports without
                // keeping it in the container for recomposition.
                var optionWindow = new OptionWindow();
                _gisMainForm.MefManager.Container.SatisfyImportsOnce(optionWindow);
                optionWindow.ShowDialog();
            };
            return menuItem;
        }
        #endregion
    }
}
