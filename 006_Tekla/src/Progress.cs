using System;
using System.ComponentModel;
using System.Threading;

namespace Tekla
{
  /// <summary>
  /// Instances of this class is given to a method or class being done as part of a progress step,
  /// so the step can report back it's progress to the method or class that started the step.
  /// The action being executed as part of the step is responsible for calling the <see cref="ReportProgress(int)"/> method.
  /// </summary>
  public sealed class Progress
  {
    /// <summary>
    /// Has no context, so CanReportProgress is false and every report is ignored.
    /// </summary>
    public static readonly Progress None = new Progress(null);
    private readonly SynchronizationContext synchronizationContext;

    /// <summary>
    /// Captures the creating thread's context. A thread without one gives null, and its reports are
    /// dropped.
    /// </summary>
    public Progress() : this(SynchronizationContext.Current)
    {
    }

    private Progress(SynchronizationContext synchronizationContext)
    {
      this.synchronizationContext = synchronizationContext;
    }

    public void ReportProgress(int percentProgress)
    {
      if (CanReportProgress)
      {
        // From another context the raise is posted and runs later on the creating context.
        // Otherwise it runs synchronously.
        if (synchronizationContext != SynchronizationContext.Current)
          synchronizationContext.Post(_ => ProgressChanged.Raise(this, percentProgress), null);
        else
          ProgressChanged.Raise(this, percentProgress);
      }
    }

    public bool CanReportProgress
    {
      get
      {
        return synchronizationContext != null;
      }
    }

    public event ProgressChangedEventHandler ProgressChanged;
  }
}
