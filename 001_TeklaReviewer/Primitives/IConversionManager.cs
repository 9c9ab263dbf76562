using System;
using System.Threading;
using System.Threading.Tasks;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// Converts a project saved in an older database schema to the current one.
    /// </summary>
    public interface IConversionManager
    {
        void ConvertProject(Project project);

        event EventHandler<ConversionCompletedEventArgs> ConversionCompleted;

        event EventHandler<ConversionProgressEventArgs> ConversionInProgress;
    }

    public class ConversionCompletedEventArgs : EventArgs
    {
        public ConversionCompletedEventArgs(Project project)
        {
            Project = project;
        }

        public Project Project { get; private set; }
    }

    /// <summary>
    /// A running conversion step: its task and progress, the text to show, and the source that
    /// cancels it.
    /// </summary>
    public class ConversionProgressEventArgs : EventArgs
    {
        public ConversionProgressEventArgs(Project project, Task task, string text)
        {
            Project = project;
            Task = task;
            Text = text;
        }

        public Project Project { get; private set; }

        public Task Task { get; private set; }

        public string Text { get; private set; }

        public Progress Progress { get; set; }

        public CancellationTokenSource CancellationTokenSource { get; set; }
    }
}
