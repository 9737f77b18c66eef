// Stand-in for the host's core library (GisCore): a plug-in's ribbon or application-menu control.
// Every subclass is exported to MEF; the host reads where it goes and the control to place there.
using System.ComponentModel.Composition;
using System.Windows;

namespace GisCore
{
    [InheritedExport]
    public abstract class MenuControl
    {
        public MenuControlRegistration Registration
        {
            get { return GetRegistration(); }
        }

        public FrameworkElement CreateControl()
        {
            return GetRegistrationControl();
        }

        protected abstract MenuControlRegistration GetRegistration();

        protected abstract FrameworkElement GetRegistrationControl();
    }

    public class MenuControlRegistration
    {
        public int Index { get; set; }
        public MenuControlType MenuType { get; set; }
        public string Path { get; set; }
    }

    public enum MenuControlType
    {
        ApplicationMenu,
        Ribbon
    }
}
