/*
 * Registers a large info toggle for sailing signs at Index 1 of the sailing-signs group.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using GisCore;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.RibbonView;

namespace MapPackagePlugin.MenuItems.SailingSigns
{
	class SailingSignsInfoToggleButton : MenuControl
	{
		protected override MenuControlRegistration GetRegistration()
		{
			return new MenuControlRegistration
					{
						Path = "HomeRibbonTab/SailingSignsRibbonGroup",
						Index = 1,
						MenuType = MenuControlType.Ribbon
					};
		}

		protected override FrameworkElement GetRegistrationControl()
		{
			// IsChecked is left at the toggle's default, unchecked, unlike the bathymetry toggle,
			// which starts checked.
			var toggleButton = new RadRibbonToggleButton
			{
				Content = "Informace",
				LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/Info.png", UriKind.Relative)),
				Size = ButtonSize.Large,
				ToolTip = "Informace o plavebních značkách"
			};

			return toggleButton;
		}
	}
}
