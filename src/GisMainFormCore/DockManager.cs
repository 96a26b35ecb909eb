/*
 * Lays out the main window with the ribbon on top, the map filling the middle, and the other
 * plugin windows stacked in a right-hand column. Each side window is shown while its check box is
 * checked. The titles of the checked windows persist in a per-user text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using GisCore;
using GisCore.PluginInterfaces;

namespace GisMainFormCore
{
    /// <summary>
    /// Content of the main window: the ribbon on top, the map in the middle and the other windows beside it,
    /// each visible while its check box is checked
    /// </summary>
    [Export(typeof(IDockManager))]
    public class DockManager : DockPanel, IDockManager
    {
        /// <summary>
        /// Folder of the user's layout and of the plugin settings
        /// </summary>
        internal static readonly string SettingsFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GisMainFormCore");

        static readonly string UserLayoutFile = Path.Combine(SettingsFolder, "layout.txt");

        readonly StackPanel _windowsPanel = new StackPanel();
        readonly Dictionary<IPluginWindow, CheckBox> _windows = new Dictionary<IPluginWindow, CheckBox>();

        public DockManager()
        {
            SetDock(_windowsPanel, Dock.Right);
            // Added in the constructor so that it precedes the map, because the dock panel gives
            // its last child all the remaining space.
            Children.Add(_windowsPanel);
        }

        public void RegisterRibbon(RibbonControl ribbon)
        {
            SetDock(ribbon, Dock.Top);
            // Inserted first so that it claims the full width before the right column docks below
            // it.
            Children.Insert(0, ribbon);
        }

        public void RegisterWindow(IPluginWindow window, bool isMap, CheckBox checkBox)
        {
            if (isMap)
            {
                //the last child fills the middle
                Children.Add((UIElement)window);
                return;
            }
            var box = new GroupBox() { Header = window.Title, Content = window };
            // BooleanToVisibilityConverter turns unchecked into Collapsed, so a hidden window
            // frees its space in the column.
            box.SetBinding(VisibilityProperty, new Binding(nameof(CheckBox.IsChecked))
            {
                Source = checkBox,
                Converter = new BooleanToVisibilityConverter()
            });
            checkBox.IsChecked = true;
            // A window registered twice throws here, after its check box has already been checked.
            _windows.Add(window, checkBox);
            _windowsPanel.Children.Add(box);
        }

        public void SetDefaultLayout()
        {
            foreach (var checkBox in _windows.Values)
                checkBox.IsChecked = true;
        }

        public void SaveUserLayout()
        {
            Directory.CreateDirectory(SettingsFolder);
            File.WriteAllLines(UserLayoutFile, _windows.Where(w => w.Value.IsChecked == true).Select(w => w.Key.Title));
        }

        public void LoadUserLayout()
        {
            // Throws when the file is missing, which UserLayoutExist reports. Example: a file
            // listing only A hides every window with any other title.
            var visibleTitles = File.ReadAllLines(UserLayoutFile);
            foreach (var window in _windows)
                window.Value.IsChecked = visibleTitles.Contains(window.Key.Title);
        }

        public bool UserLayoutExist
        {
            get { return File.Exists(UserLayoutFile); }
        }
    }
}
