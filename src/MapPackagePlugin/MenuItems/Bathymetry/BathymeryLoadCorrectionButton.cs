/*
 * Registers a large download-corrections button in the bathymetry ribbon group; Index 1 is also
 * used by the toggle and the manual-correction buttons in that group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.Bathymetry
{
	class BathymeryLoadCorrectionButton : MenuControl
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
			// ButtonSize is written with its full namespace because
			// Telerik.Windows.Controls.RibbonView is not imported in this file.
			return new RadRibbonButton
					{
						Text = "Stáhnout korekce",
						LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/update32.png", UriKind.Relative)),
						Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large,
						ToolTip = "Vyvolá stažení korekcí hloubek."
					};
		}
	}
}
