namespace Tekla.Diagnostics
{
  /// <summary>
  /// An element of <see cref="PerformanceCounterCollection"/>.
  /// </summary>
  public sealed class PerformanceCounter
  {
  }
}
