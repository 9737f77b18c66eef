/*
 * A MEF-exported window that uses the imported MapPackagePlugin as its data context once imports
 * are satisfied.
 */
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.Windows {
    [Export]
    public partial class ManualCorrectionWindow : RadWindow, IPartImportsSatisfiedNotification {
        [Import]
        private MapPackagePlugin _mapPackagePlugin;
        public ManualCorrectionWindow() {
            InitializeComponent();
        }
        public void OnImportsSatisfied() {
            // MEF calls this only after it fills _mapPackagePlugin, so the field is not yet set
            // inside the constructor.
            DataContext = _mapPackagePlugin;
        }
    }
}
