/*
 * Change-notification types declared in this namespace: two event interfaces, the collection
 * change-action enum and the handler delegates their events use. Each delegate takes a sender and
 * an event-args object.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace Newtonsoft.Json.ObservableSupport
{
    public delegate void AddingNewEventHandler(object sender, AddingNewEventArgs e);

    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    public interface INotifyPropertyChanging
    {
        event PropertyChangingEventHandler PropertyChanging;
    }

    /// <summary>
    /// Add is 0, so an unset action reads as Add; Reset is 4, the last value.
    /// </summary>
    public enum NotifyCollectionChangedAction
    {
        Add = 0,
        Remove = 1,
        Replace = 2,
        Move = 3,
        Reset = 4,
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);
}
