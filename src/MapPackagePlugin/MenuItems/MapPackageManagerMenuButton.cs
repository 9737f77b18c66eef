/*
 * Puts a map-management button in the application menu that opens MapPackageWindow.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media.Imaging;
using GisCore;
using MapPackagePlugin.Windows;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems
{
	public class MapPackageManagerMenuButton : MenuControl
	{
		/// <summary>
		/// Filled by MEF composition, and needed before the first click.
		/// </summary>
		[Import]
		private ExportFactory<MapPackageWindow> _mapPackageWindowFactory;

		protected override MenuControlRegistration GetRegistration()
		{
			// Unlike the ribbon controls, this registration targets ApplicationMenu, with Index
			// -1.
			return new MenuControlRegistration
						   {
							   Index = -1,
							   MenuType = MenuControlType.ApplicationMenu,
							   Path = "HomeRibbonTab/",
						   };
		}

		protected override FrameworkElement GetRegistrationControl()
		{
			var uiMenuButton = new RadRibbonButton
								   {
									   Text = "Správa map",
									   LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/worldMap.png", UriKind.Relative)),
									   Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large
								   };
			// Each click calls CreateExport and shows a newly created window rather than reusing
			// an earlier one.
			uiMenuButton.Click += (sender, e) => _mapPackageWindowFactory.CreateExport().Value.Show();

			return uiMenuButton;
		}
	}
}
