using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls;
using NLog;
using System.ComponentModel.Composition;

using GisCore;
using GisCore.PluginInterfaces;
using GisCore.Extensions.LinqExtension;
using GisCore.Extensions.System;

namespace GisMainFormCore
{
    /// <summary>
    /// Exported to MEF as IControlManager; places ribbon content, left-panel content and dock
    /// windows from the imported parts.
    /// </summary>
    [Export(typeof(IControlManager))]
    public class ControlManager : IControlManager
    {
        //static Logger class level logger
        static NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        #region Mef Imports

        [Import(typeof(IDockManager))]
        IDockManager _dockManager = null;

        [Import]
        RibbonControl _ribbonControl = null;

        [ImportMany(AllowRecomposition = true)]
        IEnumerable<IPluginWindow> _pluginWindows = null;

        [ImportMany(AllowRecomposition = true)]
        IEnumerable<ISinglePlugin> _plugins = null;

        [ImportMany(AllowRecomposition = true)]
        IEnumerable<MenuControl> _menuControls = null;

        [Import(typeof(IMapContainer))]
        IMapContainer _mapContainer = null;

        #endregion


        #region IControlManager

        /// <summary>
        /// Windows are registered before menu controls, and plugins are initialized last, so by the
        /// time Initialized runs every menu control has already been placed.
        /// </summary>
        public void Init()
        {
            RegisterWindows();

            RegisterControls();

            //Plugins are not like a MenuControls, they need to be initialize
            foreach (ISinglePlugin plugin in _plugins)
            {
                plugin.Initialized();
            }
        }

        public MenuControl GetMenuControl(Type type)
        {
            // Matches the exact runtime type, so a subclass does not match; returns null when no
            // such control was imported.
            MenuControl control = _menuControls.FirstOrDefault(mc => mc.GetType() == type);
            return control;
        }

        #endregion IControlManager methods

        #region Registration windows

        private void RegisterWindows()
        {
            // Without a dock manager neither the ribbon nor any plugin window is registered.
            if (_dockManager != null)
            {
                _dockManager.RegisterRibbon(_ribbonControl);
                //when there is none plugins
                if (_pluginWindows !=null)
                    foreach (var pluginWindow in _pluginWindows)
                    {
                        // Map windows are registered without a toggle; every other window gets a
                        // check box titled after it, shown in the ribbon's window list.
                        if (pluginWindow.IsMap)
                        {
                            _dockManager.RegisterWindow(pluginWindow, true, null);
                        }
                        else
                        {
                            CheckBox checkBox = new CheckBox() { Content = pluginWindow.Title };
                            _dockManager.RegisterWindow(pluginWindow, false, checkBox);
                            _ribbonControl.WindowsList.Children.Add(checkBox);
                        }
                    }
            }
        }

        #endregion

        #region Register MenuControl


        /// <summary>
        /// We are trying to atached the Menu Controls.
        /// When wo has attaching process as long as we have something attached this method is called recursive
        /// so the order of the attaching menu controls is important
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        IEnumerable<MenuControl> AttacheMenuControl(IEnumerable<MenuControl> list)
        {
            // Set when any control in this pass was placed; only then is another pass worth
            // trying.
            bool attaching = false;

            List<MenuControl> noAttachedList = new List<MenuControl>();
            ItemsControl parentToAttach = null;
            foreach (var mc in list)
            {
                parentToAttach = null;
                // ContextRibbonGroup and LeftPanel entries need no parent lookup and never go to
                // the retry list.
                switch (mc.Registration.MenuType)
                {
                    case MenuControlType.Ribbon:
                        parentToAttach = GetRibbonParentControl(mc);
                        break;
                    case MenuControlType.ApplicationMenu:
                        parentToAttach = _ribbonControl.ApplicationMenu;
                        break;
                    case MenuControlType.ContextRibbonGroup:
                        if (mc.Control is RadRibbonContextualGroup)
                           _ribbonControl.AppRibbon.ContextualGroups.Add(mc.Control as RadRibbonContextualGroup);                            
                        continue;
                    case MenuControlType.LeftPanel:
                        _mapContainer.LeftPanel.Children.Add(mc.Control);
                        attaching=true;
                        continue;
                    default:
                        throw new ApplicationException(
                            $"Unknown MenuType: {mc.Registration.MenuType}");
                }

                // The parent path did not resolve, possibly because the parent is itself a menu
                // control placed later in this pass; keep it for the next pass.
                if (parentToAttach == null)
                {                    
                    noAttachedList.Add(mc);
                    continue;
                }
                // A name that already resolves under the parent is not added twice, but it still
                // counts as handled and leaves the retry list.
                if (parentToAttach.FindName(mc.Control.Name)==null)
                    parentToAttach.Items.Add(mc.Control);
                else
                    Logger.Warn($"The menu cotrol '{mc.Control.Name}' is defined more than once");
                attaching = true;
            }
            // Each recursive pass gets strictly fewer controls, because anything that set
            // attaching was left out of noAttachedList, so the recursion ends; whatever remains is
            // returned as unattached.
            if (attaching) return AttacheMenuControl(noAttachedList);
            return noAttachedList;
        }

        ItemsControl GetRibbonParentControl(MenuControl parent)
        {
            parent.ThrowIfNull(() => parent);

            return GetRibbonControl(parent.Registration.Path) as ItemsControl;
        }

        Control GetRibbonControl(string path)
        {
            Control ret = null;
            // A rooted path starts at AppRibbon and each element is looked up among direct
            // children only. Otherwise the first element is searched through the whole ribbon tree
            // and later elements only among direct children of the previous match, e.g.
            // "HomeRibbonTab/LayoutRibbonGroup" finds the tab anywhere, then the group directly
            // under it.
            if (GisCore.MenuControl.IsRooted(path))
            {
                ret = _ribbonControl.AppRibbon;
            }
            var elements = GisCore.MenuControl.PathElements(path);
            foreach (var name in elements)
            {
                ret = GetControlByName(name, ret, ret == null);
                // Stops at the first missing element and returns null.
                if (ret == null) break;
            }
            return ret as ItemsControl;
        }

        /// <summary>
        /// Find control for the name in Visual tree, top down. If the parent is not specified starts from ribbon
        /// </summary>
        /// <param name="name">Name of the matched control</param>
        /// <param name="parent">Searching Parent from this control</param>
        /// <param name="recursive">Find only in the children</param>
        /// <returns></returns>
        Control GetControlByName(string name, Control parent = null, bool recursive = true)
        {
            if (name == null) return null;

            // With no parent the search begins at AppRibbon, which may itself be the match.
            if (parent == null)
            {
                parent = _ribbonControl.AppRibbon;
                if (parent.Name == name) return parent;
            }

            Control ret = null;

            if (parent is ItemsControl)
            {
                // Items that are not Controls are skipped; the first match in item order wins,
                // searching depth first.
                foreach (var item in (parent as ItemsControl).Items)
                {
                    if (item is Control)
                    {
                        var child = item as Control;
                        if (child.Name == name)
                        {
                            ret = child;
                        }
                        else
                        {
                            if (recursive)
                            {
                                ret = GetControlByName(name, child, true);
                            }
                        }
                        if (ret != null) break;
                    }
                }
            }
            return ret;
        }

        void RegisterControls()
        {
            // Invoke runs the lambda synchronously on the ribbon's dispatcher, so Init returns
            // only after all placement and reordering are done.
            if (_menuControls != null)
            {
                //We need to ensure the layout is already build-up
                _ribbonControl.Dispatcher.Invoke(() =>
                {
                    //At the first we try to atache all menu control based at the dependency on the control parent
                    //if all parents always are avaliable than we can sort the menu control first by path lenght and second index
                    var sortedMenuControls =_menuControls.OrderBy(c=>c.IsRooted())                                      
                                                         .ThenBy(c => c.Registration.Path.Length)
                                                         .ThenBy(c => c.Registration.Index)
                                                         .ThenBy(c=>c.Control.Name)
                                                         .ToArray();

                    // The ordering above puts non-rooted controls first (false sorts before true)
                    // and shorter paths before longer ones, so "HomeRibbonTab" (13 characters)
                    // attaches before "HomeRibbonTab/LayoutRibbonGroup" and a group exists before
                    // its buttons; the name breaks remaining ties.
                    var noAttachedList = AttacheMenuControl(sortedMenuControls).ToList();
                    if (noAttachedList.Any())
                    {
                        // Reports the types, not the control names, of every control whose parent
                        // never resolved.
                        string controlNames = string.Join(",", noAttachedList.Select(c => c.GetType().Name).ToArray());
                        Logger.Warn($"The next menu control was not atteched: '{controlNames}'");
                    }

                   //We have to atache, rearange menu controls in the groups        
                    sortedMenuControls.GroupBy(m => m.Control.Parent)
                    .ForEach(g =>
                    {
                    //skip ribbonControl
                        if (g.Key == _ribbonControl) return;

                        // Controls that were never attached have no Parent, and a null key yields
                        // no ItemsControl, so they are not reordered. g.Count() is the number of
                        // registered menu controls sharing this parent, not the parent's item
                        // count.
                        var parent = g.Key as ItemsControl;
                        if (parent != null) //has to be a items control
                    {
							//move controls with an index beyond the group size to the end, ordered by index
                        g.Where(c => c.Registration.Index > g.Count())
                           .OrderBy(c => c.Registration.Index)
                           .ForEach(c =>
                           {
                               // Remove then Add moves the control to the end; going in ascending
                               // index leaves them last in index order, e.g. in a group of 3,
                               // indexes 5 and 7 end up last, 5 before 7.
                               parent.Items.Remove(c.Control);
                               parent.Items.Add(c.Control);
                           });

							//rearrang that all from negative index (after)
                        g.Where(c => c.Registration.Index < 0)
                              .ForEach(c =>
                              {
                                  parent.Items.Remove(c.Control);
                                  // Counts back from the number of menu controls in the group:
                                  // with 4 controls, index -1 inserts at position 3 and -4 at
                                  // position 0.
                                  int insertIndex = g.Count() + c.Registration.Index;
                                  parent.Items.Insert(insertIndex, c.Control);
                              });
                        }
                    });
                });
            }
        }

        #endregion

    }
}
