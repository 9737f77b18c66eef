// Example host: does the host application's part for the plug-in and no more. It composes the
// plug-in's assembly with its own map plug-in, gets the plug-in going and places every menu
// control where its registration says: groups under their tab, each control into the group its
// path names, the application menu's buttons in a menu. WPF runs only on Windows.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ESRI.ArcGIS.Client;
using GisCore;
using GisCore.PluginInterfaces;
using MapPackagePlugin;

namespace ExampleHost
{
    /// <summary>
    /// The host's side of the map contract: it keeps every registered layer in a list so the window
    /// title can show how many the plug-in added, and it never reports itself busy.
    /// </summary>
    class ExampleMapPlugin : IMapPlugin
    {
        public readonly List<Layer> Layers = new List<Layer>();

        public bool IsBusy
        {
            get { return false; }
        }

        public void RegisterLayer(Layer layer)
        {
            Layers.Add(layer);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            var application = new Application();
            var mapPlugin = new ExampleMapPlugin();
            // The catalog holds only the plug-in's assembly, so the map plug-in has to be added by
            // hand as an exported value before anything that imports IMapPlugin is resolved.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(MapPackagePluginProperties).Assembly));
            container.ComposeExportedValue<IMapPlugin>(mapPlugin);
            // Asking for the main part runs its importing constructor with mapPlugin, so any layer
            // it registers ends up in mapPlugin.Layers. The returned object itself isn't kept.
            container.GetExportedValue<MapPackagePlugin.MapPackagePlugin>();
            var pluginInfo = container.GetExportedValue<MapPackagePluginProperties>().GetPluginInfo();

            // Each exported MenuControl creates its control once here. OrderBy is stable and sorts
            // by Index, so tabs, groups and menu items are filled in Index order.
            var controls = container.GetExportedValues<MenuControl>()
                .Select(c => new { c.Registration, Control = c.CreateControl() })
                .OrderBy(c => c.Registration.Index)
                .ToList();
            var menu = new Menu();
            var tabs = new TabControl();
            foreach (var c in controls.Where(c => c.Registration.MenuType == MenuControlType.ApplicationMenu))
            {
                menu.Items.Add(c.Control);
            }
            var ribbon = controls.Where(c => c.Registration.MenuType == MenuControlType.Ribbon).ToList();
            // A ribbon path that ends in '/' names a tab: "Home/" puts the control, meant to be a
            // group, into tab "Home", and the tab is created on first use.
            foreach (var c in ribbon.Where(c => c.Registration.Path.EndsWith("/")))
            {
                var tabName = c.Registration.Path.TrimEnd('/');
                var tab = tabs.Items.OfType<TabItem>().FirstOrDefault(t => (string)t.Header == tabName);
                if (tab == null)
                {
                    tab = new TabItem { Header = tabName, Content = new StackPanel { Orientation = Orientation.Horizontal } };
                    tabs.Items.Add(tab);
                }
                ((StackPanel)tab.Content).Children.Add(c.Control);
            }
            // Any other path reads as tab/group: for "Home/Files/Open" the segment "Files" picks
            // the ribbon ItemsControl whose Name matches, searched across all tabs. First throws
            // if none matches, and a path with no '/' fails at [1].
            foreach (var c in ribbon.Where(c => !c.Registration.Path.EndsWith("/")))
            {
                var groupName = c.Registration.Path.Split('/')[1];
                ribbon.Select(g => g.Control).OfType<ItemsControl>().First(g => g.Name == groupName).Items.Add(c.Control);
            }

            var panel = new DockPanel();
            // The menu docks to the top, and the tabs, added last, fill the rest because a
            // DockPanel's LastChildFill is true by default.
            DockPanel.SetDock(menu, Dock.Top);
            panel.Children.Add(menu);
            panel.Children.Add(tabs);
            // pluginInfo is used only for its type name in the title.
            var window = new Window
            {
                Title = "Example host: " + pluginInfo.GetType().Name + ", " + mapPlugin.Layers.Count + " layer(s)",
                Content = panel
            };
            application.Run(window);
        }
    }
}
