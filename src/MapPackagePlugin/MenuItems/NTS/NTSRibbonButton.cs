/*
 * Registers a large download-NTS button at Index 2 in the NTS ribbon group; the group segment of
 * its Path matches the Name that NTSRibbonGroup gives itself.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.NTS
{
    class NTSRibbonButton : MenuControl
    {
        protected override MenuControlRegistration GetRegistration()
        {
            return new MenuControlRegistration
            {
                Path = "HomeRibbonTab/NTSRibbonGroup",
                Index = 2,
                MenuType = MenuControlType.Ribbon
            };
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            // ButtonSize is fully qualified because Telerik.Windows.Controls.RibbonView is not
            // among this file's usings.
            RadRibbonButton button = new RadRibbonButton()
            {
                Text = "Stáhnout NTS",
                LargeImage = new BitmapImage(new Uri("/MapPackagePlugin;component/Images/nts.png", UriKind.Relative)),
                Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large,
                ToolTip = "Stážení aktuálních zpráv vůdcům plavidel"
            };

            return button;
        }
    }

}
