// A stand-in for WPF's System.Windows.Data.ListCollectionView (Mono has no WPF): a view over a list, with its
// group descriptions; the items are those of the list.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace System.Windows.Data
{
    public class ListCollectionView : IEnumerable
    {
        private readonly IList _list;
        private readonly ObservableCollection<GroupDescription> _groupDescriptions = new ObservableCollection<GroupDescription>();

        public ListCollectionView(IList list)
        {
            _list = list;
        }

        public IList SourceCollection { get { return _list; } }

        public ObservableCollection<GroupDescription> GroupDescriptions { get { return _groupDescriptions; } }

        /// <summary>The view keeps no current item, so it never changes.</summary>
        public event EventHandler CurrentChanged { add { } remove { } }

        public int Count { get { return _list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
