/*
 * Narrows the base delegate factory to one delegate type. It returns null when the target is gone
 * or the method can't be bound to that type.
 */
using System.Reflection;

namespace Tekla
{
  public class WeakDelegate<TDelegate> : WeakDelegate
    where TDelegate : class
  {
    public static TDelegate CreateDelegate(object target, MethodInfo method)
    {
      return CreateDelegate(typeof(TDelegate), target, method) as TDelegate;
    }
  }
}
