/*
 * Once MEF has filled its imports, Init keeps the given MEF manager, has the control manager
 * register dock windows and menu controls, and then binds layout commands to the two layout ribbon
 * buttons. Dispose saves plugin properties and then disposes the MEF manager.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Telerik.Windows.Controls;

using GisCore;
using GisMainFormCore.MenutItems.Layout;
using GisCore.WPF;
using GisCore.PluginProperties;

namespace GisMainFormCore
{
	[Export(typeof(IGisMainForm))]
    [Export]
    public class GisMainForm : IGisMainForm, System.IDisposable
    {
        #region MEF Imports
        [Import]
        IControlManager _controlManager;

        [Import]
        IPluginPropertiesManager _pluginPropertiesManager;

        [Import]
        IDockManager _dockManager;

        #endregion
        IMEFManager _mefManager;

        public IMEFManager MefManager
        {
            get { return _mefManager; }
        }

        public void Init(IMEFManager mefManager)
        {
            _mefManager = mefManager;
            // Controls are registered before the layout buttons are looked up. GetMenuControl
            // matches on exact runtime type, so a subclass of either button would not be found.
            _controlManager.Init();
            SetRibbonButtons();
        }

        public void Dispose()
        {
            // Saving runs before the MEF manager that supplied the imports is disposed.
            _pluginPropertiesManager.Save();
            _mefManager.Dispose();
        }

        private void SetRibbonButtons()
        {
            DefaultLayoutRibbonButton defaultLayout = _controlManager.GetMenuControl(
                typeof (DefaultLayoutRibbonButton))as DefaultLayoutRibbonButton;
            // The default layout command is bound only when the button's control is a
            // RadRibbonButton; otherwise it stays without a command.
            if (defaultLayout!=null && defaultLayout.Control is RadRibbonButton)
                (defaultLayout.Control as RadRibbonButton).Command = new RelayCommand(
                    p =>
                    {
                        _dockManager.SetDefaultLayout();
                    });

            UserLayoutRibbonButton userLayout = _controlManager.GetMenuControl(
                typeof(UserLayoutRibbonButton)) as UserLayoutRibbonButton;
            if (userLayout != null)
            {
                userLayout.SaveMenuItem.Command = new RelayCommand(
                   p =>
                    {
                        _dockManager.SaveUserLayout();
                    });

                // The second delegate is the can-execute check, so Load stays disabled until the
                // dock manager reports that a user layout exists.
                userLayout.LoadMenuItem.Command = new RelayCommand(
                   p =>
                   {
                       _dockManager.LoadUserLayout();
                   },
                    p =>
                    {
                        return _dockManager.UserLayoutExist;
                    });

            }

        }
    }
}
