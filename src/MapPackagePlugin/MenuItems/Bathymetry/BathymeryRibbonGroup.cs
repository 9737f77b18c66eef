/*
 * Registers the bathymetry ribbon group at Index 2 under HomeRibbonTab; the bathymetry controls
 * name this group in their Path.
 */
using System.Windows;
using System.Windows.Controls;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.Bathymetry
{
    public class BathymeryRibbonGroup : MenuControl
    {
        protected override MenuControlRegistration GetRegistration()
        {
			return new MenuControlRegistration
						{
							Path = "HomeRibbonTab/",
							Index = 2,
							MenuType = MenuControlType.Ribbon
						};
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            // Name is the class name, BathymeryRibbonGroup, which is the same text the child
            // controls put after HomeRibbonTab/ in their Path.
            RadRibbonGroup group = new RadRibbonGroup
            {
                Name = this.GetType().Name,
                Header = "Hloubková data",
                Icon = null,
            };

            return group;
        }
    }
}
