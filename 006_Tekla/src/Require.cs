using System;

namespace Tekla
{
  /// <summary>
  /// Argument checks.
  /// </summary>
  public static class Require
  {
    public static void ArgumentNotNull(object argument, string name)
    {
      if (argument == null)
        throw new ArgumentNullException(name);
    }
  }

  /// <summary>
  /// Runs an action once, when it is disposed.
  /// </summary>
  public sealed class DisposableToken : IDisposable
  {
    private Action dispose;

    public DisposableToken(Action dispose)
    {
      this.dispose = dispose;
    }

    public void Dispose()
    {
      var action = dispose;
      dispose = null;
      if (action != null)
        action();
    }
  }
}
