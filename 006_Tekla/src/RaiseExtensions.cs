using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Tekla
{
  /// <summary>
  /// Extension calls work on a null event field, so callers need no null check of their own. The
  /// field is read once into the parameter, so a concurrent unsubscribe cannot null it between the
  /// check and the call.
  /// </summary>
  public static class RaiseExtensions
  {
    /// <summary>
    /// One Reset instance is shared by every raise. It tells listeners to re-read the whole
    /// collection.
    /// </summary>
    private static readonly NotifyCollectionChangedEventArgs reset = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
    /// <summary>
    /// Progress args are cached per percentage with a null UserState, one entry for each distinct
    /// value ever reported.
    /// </summary>
    private static readonly ConcurrentDictionary<int, ProgressChangedEventArgs> progressChangedEventArgs = new ConcurrentDictionary<int, ProgressChangedEventArgs>();
    private static readonly ConcurrentDictionary<string, PropertyChangedEventArgs> propertyChangedEventArgs = new ConcurrentDictionary<string, PropertyChangedEventArgs>();

    /// <summary>
    /// Raise the event; check for null
    /// </summary>
    public static void Raise(
      this EventHandler eventHandler,
      object sender,
      EventArgs e)
    {
      // THIS METHOD IS THREAD-SAFE.

      if (eventHandler != null)
        // If the event has subscribers, fire the event.
        eventHandler(sender, e);
    }

    /// <summary>
    /// Raise the event; check for null.
    /// </summary>
    public static void Raise<TEventArgs>(
      this EventHandler<TEventArgs> eventHandler,
      object sender,
      TEventArgs e)
      where TEventArgs : EventArgs
    {
      // THIS METHOD IS THREAD-SAFE.

      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, e);
    }

    /// <summary>
    /// Raise the event; check for null.
    /// </summary>
    public static void Raise(
      this WeakEventHandler eventHandler,
      object sender,
      EventArgs e)
    {
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler.Invoke(sender, e);
    }

    /// <summary>
    /// Raise the event; check for null.
    /// </summary>
    public static void Raise<TEventArgs>(
      this WeakEventHandler<TEventArgs> eventHandler,
      object sender,
      TEventArgs e)
      where TEventArgs : EventArgs
    {
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler.Invoke(sender, e);
    }

    /// <summary>
    /// Raise the event; check for null
    /// </summary>
    public static void Raise(
      this ProgressChangedEventHandler eventHandler,
      object sender,
      ProgressChangedEventArgs e)
    {
      // THIS METHOD IS THREAD-SAFE.

      if (eventHandler != null)
        // If the event has subscribers, fire the event.
        eventHandler(sender, e);
    }

    public static void Raise(
      this NotifyCollectionChangedEventHandler eventHandler,
      object sender)
    {
      // THIS METHOD IS THREAD-SAFE.

      if (eventHandler != null)
        // If the event has subscribers, fire the event.
        eventHandler(sender, reset);
    }

    public static void RaiseItemAdded(
      this NotifyCollectionChangedEventHandler eventHandler,
      object sender,
      object item)
    {
      // No index is passed, so the starting index is -1.
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
    }

    public static void RaiseItemsAdded(
      this NotifyCollectionChangedEventHandler eventHandler, 
      object sender, 
      IList items)
    {
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items));
    }

    public static void RaiseItemRemoved(
      this NotifyCollectionChangedEventHandler eventHandler, 
      object sender, 
      object item)
    {
      // Wrapping the item in an array selects the list overload, so it is reported as a
      // one-element list with starting index -1.
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new[] { item }));
    }

    public static void RaiseItemsRemoved(
      this NotifyCollectionChangedEventHandler eventHandler,
      object sender,
      IList items)
    {
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, items));
    }

    public static void Raise(
      this ProgressChangedEventHandler eventHandler,
      object sender,
      int progressPercentage)
    {
      // Reuses the cached instance for this percentage. Under contention the factory may run
      // twice, and either instance is equivalent.
      if (eventHandler != null)
        eventHandler(sender, progressChangedEventArgs.GetOrAdd(
          progressPercentage, key => new ProgressChangedEventArgs(key, null)));
    }

    public static void Raise(
      this PropertyChangedEventHandler eventHandler,
      object sender,
      PropertyChangedEventArgs e)
    {
      if (eventHandler != null) // If the event has subscribers, fire the event.
        eventHandler(sender, e);
    }

    public static void Raise(
      this PropertyChangedEventHandler eventHandler,
      object sender,
      string propertyName)
    {
      // A null name is not cached, since the dictionary rejects null keys; it gets a fresh
      // instance instead.
      if (eventHandler != null)
        eventHandler(sender, propertyName == null ? new PropertyChangedEventArgs(null) : propertyChangedEventArgs.GetOrAdd(
          propertyName, key => new PropertyChangedEventArgs(key)));
    }
  }
}
