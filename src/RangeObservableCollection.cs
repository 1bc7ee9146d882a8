/*
 * Items are added one by one while a flag mutes collection events, and a single Reset is raised
 * when the loop ends. The finally block clears the flag and raises the Reset even if adding throws
 * part way through. An empty source raises nothing. The source is enumerated twice, by Any and by
 * foreach. Count and indexer property changes still fire once per item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

// Adds a range to a bound collection while raising a single Reset notification
// instead of one CollectionChanged event per item.
public sealed class RangeObservableCollection<T> : ObservableCollection<T>
{
    private bool _suppressNotification = false;

    public RangeObservableCollection() : base() { }

    public void AddRange(IEnumerable<T> list)
    {
        if (list == null)
            throw new ArgumentNullException("list");

        if (list.Any()){
            try
            {
                _suppressNotification = true;
                foreach (T item in list)
                {
                    Add(item);
                }
            }
            finally
            {
                _suppressNotification = false;
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if (!_suppressNotification)
            base.OnCollectionChanged(e);
    }
}
