using System;
using Telerik.Windows.Controls.RibbonView;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems.Layout
{
    /// <summary>
    /// Layout group ribbon control
    /// </summary>
    class UserLayoutRibbonButton : MenuControl
    {
        /// <summary>
        /// Both items exist only after GetRegistrationControl has run; GisMainForm assigns their
        /// commands afterwards.
        /// </summary>
        public RadMenuItem SaveMenuItem { get; set; }
        public RadMenuItem LoadMenuItem { get; set; }

        protected override System.Windows.FrameworkElement GetRegistrationControl()
        {
            SaveMenuItem = new RadMenuItem()
            {
                Header = "Ulož layout"
            };
            LoadMenuItem = new RadMenuItem()
            {
                Header = "Načti layout"
            };
            // The two items form the button's drop-down content, Save above Load.
            var popup = new RadContextMenu();
            popup.Items.Add(SaveMenuItem);
            popup.Items.Add(LoadMenuItem);

            var button = new RadRibbonDropDownButton()
            {
                Text = "Uživatelský layout",
                LargeImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/" + typeof(GisMainForm).Assembly.GetName().Name + ";component/Images/userLayout.png", UriKind.Relative)),
                DropDownContent = popup,
                Size = ButtonSize.Large
            };

            return button;
        }



        #region implementations of MenuControl
        protected override MenuControlRegistration GetRegistration()
        {
            // Index 1 sorts it after the default layout button, which shares the same path and has
            // Index 0.
            return new MenuControlRegistration()
            {
                Index = 1,//Is order ID relatively to other MenuControls
                MenuType = MenuControlType.Ribbon, //It's a Ribbon Control so the parent should have been found as a ribbon conrol
                Path = "HomeRibbonTab" + "/" + nameof(LayoutRibbonGroup)//The Ribbon group repository is specific enough
            };
         }
        #endregion
    }
}
