/*
 * Holds event subscribers as an immutable singly linked chain. Each node keeps its target only
 * through a weak reference, plus the method to call, so subscribing doesn't keep the target alive.
 * Add and Remove return a new chain head instead of changing existing nodes, and enumeration walks
 * from the head along next. Invocation skips nodes whose target has been collected, unless the
 * method is static.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Tekla
{
  public class WeakDelegate : IEnumerable
  {
    private WeakReference targetReference;
    /// <summary>
    /// The older part of the chain; each new subscription becomes the head in front of it.
    /// </summary>
    private WeakDelegate next;

    public object Target
    {
      get
      {
        return targetReference == null
          ? null
          : targetReference.Target;
      }
      private set
      {
        targetReference = new WeakReference(value);
      }
    }

    public MethodInfo Method { get; private set; }

    /// <summary>
    /// Utility method to make removal of event handlers easier.
    /// </summary>
    public static Delegate CreateDelegate(Type type, object target, MethodInfo method)
    {
      // An instance method with no live target can't be bound, so null is returned. Any other
      // binding failure also yields null instead of throwing.
      return
          target == null && !method.IsStatic
          ? null
          : Delegate.CreateDelegate(type, target, method, false);
    }

    /// <summary>
    /// Invoke all non-dead subscribers.
    /// </summary>
    public object DynamicInvoke(params object[] parameters)
    {
      object returnValue = null;

      foreach (WeakDelegate weakDelegate in this)
      {
        object target = weakDelegate.Target;
        MethodInfo method = weakDelegate.Method;
        // Dead instance subscribers are skipped. With several subscribers, only the return value
        // of the last one invoked is kept.
        if (target != null || method.IsStatic)
          returnValue = method.Invoke(target, parameters);
      }

      return returnValue;
    }

    public override bool Equals(object obj)
    {
      return obj is WeakDelegate &&
          ((WeakDelegate)obj).Target == Target &&
          ((WeakDelegate)obj).Method == Method;
    }

    public override int GetHashCode()
    {
      object target = Target;
      return Method.GetHashCode() + (target == null ? 0 : target.GetHashCode());
    }

    public override string ToString()
    {
      return Method.ToString();
    }

    protected static TDelegate Add<TDelegate>(TDelegate weakDelegate, Delegate strongDelegate)
      where TDelegate : WeakDelegate, new()
    {
      if (strongDelegate == null)
        return weakDelegate;

      TDelegate newDelegate = new TDelegate();
      newDelegate.Target = strongDelegate.Target;
      newDelegate.Method = strongDelegate.Method;
      // The newest subscriber goes first, so invocation runs in reverse subscription order.
      newDelegate.next = weakDelegate;
      return newDelegate;
    }

    protected static TDelegate Remove<TDelegate>(TDelegate weakDelegate, Delegate strongDelegate)
      where TDelegate : WeakDelegate, new()
    {
      if (weakDelegate == null || strongDelegate == null)
        return weakDelegate;

      var findResult = weakDelegate.Find(strongDelegate);
      if (findResult == null)
        return weakDelegate;

      // Nodes after the match are shared unchanged with the old chain; only the nodes in front of
      // it are cloned.
      var previous = findResult.next as TDelegate;

      // Walks from the head, cloning each node before the match onto the rebuilt tail. For
      // example, removing B from chain C→B→A starts from A, clones C onto it, and returns C'→A.
      foreach (TDelegate item in weakDelegate)
      {
        if (item == findResult)
          return previous;
        var clone = new TDelegate();
        clone.Target = item.Target;
        clone.Method = item.Method;
        clone.next = previous;
        previous = clone;
      }
      return weakDelegate;
    }

    private WeakDelegate Find(Delegate item)
    {
      foreach (WeakDelegate weakDelegate in this)
      {
        if (weakDelegate.Target == item.Target && weakDelegate.Method == item.Method)
          return weakDelegate;
      }
      return null;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      for (WeakDelegate weakDelegate = this; weakDelegate != null; weakDelegate = weakDelegate.next)
        yield return weakDelegate;
    }

    public static bool operator ==(WeakDelegate a, WeakDelegate b)
    {
      return object.Equals(a, b);
    }

    public static bool operator !=(WeakDelegate a, WeakDelegate b)
    {
      return !object.Equals(a, b);
    }
  }
}
