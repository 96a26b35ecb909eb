using System;
using System.ComponentModel.Composition;
using System.Windows;

namespace GisCore
{
    /// <summary>
    /// A control that the ControlManager attaches to the ribbon, the application menu or the left panel.
    /// Every subclass is exported, the registration and the control are made once.
    /// </summary>
    [InheritedExport(typeof(MenuControl))]
    public abstract class MenuControl
    {
        MenuControlRegistration _registration;
        FrameworkElement _control;

        public MenuControlRegistration Registration
        {
            // Built on first use and kept, so GetRegistration runs once unless it returns null.
            get { return _registration ?? (_registration = GetRegistration()); }
        }

        public FrameworkElement Control
        {
            // Created once and kept, so every caller gets the same element; a WPF element can have
            // only one parent.
            get { return _control ?? (_control = GetRegistrationControl()); }
        }

        protected abstract MenuControlRegistration GetRegistration();

        protected abstract FrameworkElement GetRegistrationControl();

        public bool IsRooted()
        {
            return IsRooted(Registration.Path);
        }

        /// <summary>
        /// The first element of a rooted path is looked up among the ribbon's own items only
        /// </summary>
        public static bool IsRooted(string path)
        {
            // An empty path is not rooted; a null path throws NullReferenceException.
            return path.StartsWith('/');
        }

        public static string[] PathElements(string path)
        {
            // Empty elements are dropped: "/A//B/" gives { "A", "B" } and "" gives an empty array.
            return path.Split('/', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
