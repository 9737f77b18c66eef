/*
 * Adds a large toggle button to the bathymetry ribbon group, at Index 1 within that group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using GisCore;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.RibbonView;

namespace MapPackagePlugin.MenuItems.Bathymetry
{
	class BarhymetryToggleButton : MenuControl
	{
		protected override MenuControlRegistration GetRegistration()
		{
			return new MenuControlRegistration
					{
						Path = "HomeRibbonTab/BathymeryRibbonGroup",
						Index = 1,
						MenuType = MenuControlType.Ribbon
					};
		}

		protected override FrameworkElement GetRegistrationControl()
		{
            // IsChecked is true, so the button starts in the on state, unlike the sailing-signs
            // toggle, which keeps the default unchecked state.
            RadRibbonToggleButton toggleButton = new RadRibbonToggleButton
			{
				Content = "Hloubnice",
				Size = ButtonSize.Large,
				LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/bathymetry.png", UriKind.Relative)),
				ToolTip = "Zapnutí / vypnutí hloubnic",
				IsChecked = true
			};

            return toggleButton;
		}
	}
}
