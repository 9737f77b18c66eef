/*
 * Registers the NTS ribbon group under HomeRibbonTab at Index 3, between the bathymetry group at 2
 * and the map-elements group at 4.
 */
using System.ComponentModel.Composition;
using System.Windows;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.NTS
{
	/// <summary>
	/// Exported to MEF under its own type, so it can be imported as NTSRibbonGroup.
	/// </summary>
	[Export(typeof(NTSRibbonGroup))]
    public class NTSRibbonGroup : MenuControl
    {
        protected override MenuControlRegistration GetRegistration()
        {
			return new MenuControlRegistration
						{
							Path = "HomeRibbonTab/",
							Index = 3,
							MenuType = MenuControlType.Ribbon
						};
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            RadRibbonGroup group = new RadRibbonGroup
            {
                Name = this.GetType().Name,
                Header = "NTS",
                Icon = null,
            };

            return group;
        }
    }
}
