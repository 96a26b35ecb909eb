using System;
using Telerik.Windows.Controls.RibbonView;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems.Layout
{
    /// <summary>
    /// Layout group ribbon control
    /// </summary>
    class DefaultLayoutRibbonButton : MenuControl
    {
        #region implementations of MenuControl
        protected override MenuControlRegistration GetRegistration()
        {
            // The path resolves to "HomeRibbonTab/LayoutRibbonGroup"; nameof keeps it in step with
            // the Name LayoutRibbonGroup gives its group. Index 0 places it before the user layout
            // button.
            return new MenuControlRegistration()
            {
                Index = 0,//Is order ID relatively to other MenuControls
                MenuType = MenuControlType.Ribbon, //It's a Ribbon Control so the parent should have been found as a ribbon conrol
                Path = "HomeRibbonTab" + "/"+ nameof(LayoutRibbonGroup)//The Ribbon group repository is specific enough
            };
        }

        protected override System.Windows.FrameworkElement GetRegistrationControl()
        {
            // The relative pack URI loads defaultLayout.png as a resource of the assembly that
            // contains GisMainForm.
            var button = new RadRibbonButton()
            {
                Text= "Základní layout",
                LargeImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/" + typeof(GisMainForm).Assembly.GetName().Name + ";component/Images/defaultLayout.png", UriKind.Relative)),
                Size= ButtonSize.Large               
            };
            return button;
        }
        #endregion
    }
}
