/*
 * Subscribes to each INotifyPropertyChanged item as it enters the collection and unsubscribes as
 * it leaves. It forwards each item change with the item as the sender.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BrinoLix.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Also raises ItemPropertyChanged when a property of an item in it changes.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Watch(item, true);
        }

        protected override void SetItem(int index, T item)
        {
            // The old item is unhooked before it is replaced, so a replaced item no longer raises
            // ItemPropertyChanged.
            Watch(this[index], false);
            base.SetItem(index, item);
            Watch(item, true);
        }

        protected override void RemoveItem(int index)
        {
            Watch(this[index], false);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Every item is unhooked first, because ClearItems drops the items without calling
            // RemoveItem.
            foreach (T item in this)
                Watch(item, false);
            base.ClearItems();
        }

        private void Watch(T item, bool watch)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                // Unsubscribing first keeps at most one handler per item, so an item added twice
                // is forwarded once. Removing one copy stops forwarding for the other copy as
                // well.
                notifying.PropertyChanged -= OnItemPropertyChanged;
                if (watch)
                    notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
