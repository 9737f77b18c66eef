/*
 * Registers a large button in the bathymetry group that opens the manual correction window.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media.Imaging;
using GisCore;
using MapPackagePlugin.Windows;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.Bathymetry
{
	class ManualCorrectionButton : MenuControl
	{
		/// <summary>
		/// Supplied by MEF composition; it must be set before the button is clicked, since the
		/// Click handler dereferences it.
		/// </summary>
		[Import]
		private ExportFactory<ManualCorrectionWindow> _manualCorrectionWindowFactory;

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
			var button = new RadRibbonButton
						{
							Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large,
							Text = "Nastavit korekci",
							LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/water_level.png", UriKind.Relative)),
							ToolTip = "Nastavení korekce manuálně"
						};
			// CreateExport builds a new window on every click, so repeated clicks open separate
			// windows.
			button.Click += (sender, e) => _manualCorrectionWindowFactory.CreateExport().Value.Show();

			return button;
		}
	}
}
