// Stand-in for the host's core library (GisCore): an observable collection that raises its
// changes on the thread that created it (the UI thread), whichever thread changes it.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace GisCore.Collections
{
    public class DispatchingObservableCollection<T> : ObservableCollection<T>
    {
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() => base.OnCollectionChanged(e));
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            Dispatch(() => base.OnPropertyChanged(e));
        }

        private void Dispatch(System.Action raise)
        {
            if (_context == null || _context == SynchronizationContext.Current)
            {
                raise();
            }
            else
            {
                _context.Send(state => raise(), null);
            }
        }
    }
}
