/*
 * Registers the map-elements ribbon group at Index 4 under HomeRibbonTab; its Name, the class
 * name, matches the group segment in SailingSignsInfoToggleButton's Path.
 */
using System.Windows;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.SailingSigns
{
    public class SailingSignsRibbonGroup : MenuControl
    {
        protected override MenuControlRegistration GetRegistration()
        {
			return new MenuControlRegistration
						{
							Path = "HomeRibbonTab/",
							Index = 4,
							MenuType = MenuControlType.Ribbon
						};
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            RadRibbonGroup group = new RadRibbonGroup
            {
                Name = this.GetType().Name,
                Header = "Prvky mapy",
                Icon = null
            };

            return group;
        }
    }
}
