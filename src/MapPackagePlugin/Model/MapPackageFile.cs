/*
 * A map package entry with a name and an IsAdd flag; both setters store the value and raise
 * PropertyChanged, so listeners hear of every assignment.
 */
using System.ComponentModel;
using GisCore;

namespace MapPackagePlugin.Model
{
    public class MapPackageFile : INotifyPropertyChanged
    {
        private string _name;
        private bool _isAdd;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return _name; }
            set { _name = value; PropertyChanged.Raise(() => Name); }
        }

        public bool IsAdd
        {
            get { return _isAdd; }
            set { _isAdd = value; PropertyChanged.Raise(() => IsAdd); }
        }
    }
}
