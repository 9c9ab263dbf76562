/*
 * Provides weak event handlers for EventHandler and EventHandler<TEventArgs> events. The += and -=
 * operators build new chains through the base Add and Remove. Invoke rebinds each node to a strong
 * delegate just for the call, so subscribers whose targets were collected are skipped.
 */
using System;

namespace Tekla
{
  /// <summary>
  /// Represents an event handler for an "EventArgs" typed event.
  /// </summary>
  public sealed class WeakEventHandler : WeakDelegate<EventHandler>
  {
    public void Invoke(object sender, EventArgs e)
    {
      foreach (WeakDelegate weakDelegate in this)
      {
        // Rebinding returns null for a dead instance target, which is how collected subscribers
        // drop out of the call.
        EventHandler strongDelegate = CreateDelegate(weakDelegate.Target, weakDelegate.Method);
        if (strongDelegate != null)
          strongDelegate(sender, e);
      }
    }

    public static WeakEventHandler operator +(WeakEventHandler weakDelegate, EventHandler strongDelegate)
    {
      return Add(weakDelegate, strongDelegate);
    }

    public static WeakEventHandler operator -(WeakEventHandler weakDelegate, EventHandler strongDelegate)
    {
      return Remove(weakDelegate, strongDelegate);
    }
  }

  /// <summary>
  /// Represents an event handler for a "TEventArgs" typed event.
  /// </summary>
  public sealed class WeakEventHandler<TEventArgs> : WeakDelegate<EventHandler<TEventArgs>>
    where TEventArgs : EventArgs
  {
    public void Invoke(object sender, TEventArgs e)
    {
      foreach (WeakDelegate weakDelegate in this)
      {
        EventHandler<TEventArgs> strongDelegate = CreateDelegate(weakDelegate.Target, weakDelegate.Method);
        if (strongDelegate != null)
          strongDelegate(sender, e);
      }
    }

    /// <summary>
    /// Takes any Delegate rather than EventHandler&lt;TEventArgs&gt;, and only its target and
    /// method are stored. A signature mismatch shows up at Invoke as a null binding, which is
    /// skipped.
    /// </summary>
    public static WeakEventHandler<TEventArgs> operator +(WeakEventHandler<TEventArgs> weakDelegate, Delegate strongDelegate)
    {
      return Add(weakDelegate, strongDelegate);
    }

    public static WeakEventHandler<TEventArgs> operator -(WeakEventHandler<TEventArgs> weakDelegate, Delegate strongDelegate)
    {
      return Remove(weakDelegate, strongDelegate);
    }
  }
}
