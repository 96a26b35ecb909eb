/*
 * An options dialog lists each plugin's properties object and lets the user edit a clone of it, so
 * changes stay pending until OK. After MEF fills the properties manager, OnImportsSatisfied adds
 * one TextBlock per plugin, whose Tag pairs the original with its clone. Selecting an entry shows
 * the clone in the plugin's own control or in the shared property grid. OK writes every clone back
 * into its original and saves once; Cancel only closes, dropping the clones.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using NLog;
using GisCore;
using GisCore.PluginProperties;
using GisCore.Extensions.LinqExtension;
using System.ComponentModel.Composition;

namespace GisMainFormCore
{
    /// <summary>
    /// Standart option window
    /// </summary>
    public partial class OptionWindow : Window, IOptionsWindow, IPartImportsSatisfiedNotification
    {
        static Logger logger = LogManager.GetCurrentClassLogger();

        [Import]
        IPluginPropertiesManager _pluginPropertiesManager;

        /// <summary>
        /// Stored in each list entry's Tag; selection and OK read it back from there.
        /// </summary>
        private class OptionTransaction
        {
            /// <summary>
            /// Original object
            /// </summary>
            public IPluginProperties Original { get; set; }
            /// <summary>
            /// Copy object
            /// </summary>
            public IPluginProperties Copy { get; set; }
        }

        public OptionWindow()
        {
            InitializeComponent();
        }

        public void OnImportsSatisfied()
        {

            try
            {
                pluginList.Items.Clear();
                IPluginProperties[] pluginProperties = _pluginPropertiesManager.PluginProperties;
                pluginProperties.ForEach(p =>
                {
                    // A plugin is listed when at least one public property is not marked
                    // Browsable(false). A property without the attribute yields null, and null !=
                    // false passes, so only classes whose every property is Browsable(false) are
                    // left out.
                    if (p.GetType().GetProperties().Any(pr => pr.GetCustomAttributes(typeof(System.ComponentModel.BrowsableAttribute), false)?.Cast<System.ComponentModel.BrowsableAttribute>().FirstOrDefault()?.Browsable != false))
                    {

                        // The entry title falls back to this placeholder when GetPluginInfo
                        // returns null.
                        var name = "<None>";
                        if (p.GetPluginInfo() != null)
                        {
                            name = p.GetPluginInfo().Title;
                        }
                        pluginList.Items.Add(new TextBlock() { Text = name, Tag = new OptionTransaction() { Original = p, Copy = (IPluginProperties)p.Clone() } });
                    }
                });
            }
            catch(Exception ex)
           {
                logger.ErrorException(null,ex);
                throw;
            }
        }

        public bool IsOkCancelEnabled
        {
            get { return cancelButton.IsEnabled; }
            set
            {
                cancelButton.IsEnabled = value;
                okButton.IsEnabled = value;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            logger.Info("");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is blocked while OK and Cancel are disabled; the setter toggles both
            // together, and the getter reads Cancel.
            e.Cancel = !IsOkCancelEnabled;
            logger.Info("");
        }

        private void pluginList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The panel is emptied first, so only the selected plugin's editor shows. A selection
            // that is not a TextBlock, such as no selection, leaves it empty.
            pluginPropertiesPanel.Children.Clear();

            var selectObj = pluginList.SelectedItem;
            if (!(selectObj is TextBlock))
            {
                return;
            }

            var tag = (OptionTransaction)((TextBlock)selectObj).Tag;

            if (tag.Copy.GetControl() != null)
            {
                pluginPropertiesPanel.Children.Add(tag.Copy.GetControl());
            }
            else
            {
                // The shared grid is re-added and pointed at the copy, so edits land on the clone
                // and not on the original.
                pluginPropertiesPanel.Children.Add(defaultPropertyGrid);
                defaultPropertyGrid.Instance = tag.Copy;
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
                logger.Info("Options OK click");
                //for all items update og in copy
                foreach (TextBlock item in pluginList.Items)
                {
                    if (item.Tag is OptionTransaction)
                    {
                        OptionTransaction option = item.Tag as OptionTransaction;
                        // Originals change only here, each updated from its edited copy, before a
                        // single Save covers all plugins.
                        option.Original.Update(option.Copy);
                    }
                }
                _pluginPropertiesManager.Save();
                Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
                logger.Info("Options close click");
                Close();
        }
    }
}
