// Stand-in for Telerik's WPF controls: each one is the plain WPF control it stands for, with only
// the members the plug-in sets.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.RibbonView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadWindow : Window
    {
    }

    public class RadBusyIndicator : ContentControl
    {
        /// <summary>
        /// This is a plain property here, so setting it shows nothing, unlike Telerik's
        /// RadBusyIndicator, which overlays a busy animation while it is true.
        /// </summary>
        public bool IsBusy { get; set; }
    }

    public class RadRibbonButton : Button
    {
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        public ImageSource LargeImage { get; set; }

        public ButtonSize Size { get; set; }
    }

    public class RadRibbonToggleButton : ToggleButton
    {
        public ImageSource LargeImage { get; set; }

        public ButtonSize Size { get; set; }
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
        public ImageSource Icon { get; set; }
    }

    public class RadNumericUpDown : RangeBase
    {
    }
}

namespace Telerik.Windows.Controls.RibbonView
{
    public enum ButtonSize
    {
        Large
    }
}
