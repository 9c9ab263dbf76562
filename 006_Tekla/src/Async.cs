using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Tekla
{
    /// <summary>
    ///   An entry point for creating, running and chaining asynchronous tasks. This class is designed for those who
    ///   might not be familiar with the <see cref = "System.Threading.Tasks.Task" /> API and <c>C#</c> event programming
    ///   in WPF.
    /// </summary>
    /// <remarks>
    ///   Truly asynchronous code is sometimes hard to write. Especially if your program has a graphical user interface
    ///   and you want it to stay responsive to the user interaction while a job is performed.
    /// </remarks>
    public static class Async
    {
        #region Constructors
        /// <summary>
        ///   Registers a default event handler for silencing unobserved tasks, so that <c>VisualStudio</c> won't unnecessarily
        ///   break the execution each time an unobserved exception is thrown.
        /// </summary>
        static Async()
        {
            // Registered once per process the first time any member of Async is used.
            TaskScheduler.UnobservedTaskException += DefaultExceptionObserver;
        }
        #endregion

        #region Async.Run(...) methods
        /// <summary>
        ///   Runs a task asynchronously. Tasks running in the background and should not interact with the user are
        ///   handled most efficiently when using the shared background threadpool.
        /// </summary>
        public static Task Run(Action action)
        {
            if (action == null) throw new ArgumentNullException("action");
            
            // TaskScheduler.Default is named so the work runs on the thread pool even when started
            // from inside a task with another scheduler.
            return Task.Factory
                       .StartNew(action, CancellationToken.None, TaskCreationOptions.PreferFairness,
                                 TaskScheduler.Default);
        }
        
        /// <summary>
        ///   Runs a task asynchronously. Tasks running in the background and should not interact with the user are
        ///   handled most efficiently when using the shared background threadpool.
        /// </summary>
        public static Task<TResult> Run<TResult>(Func<TResult> action)
        {
            if (action == null) throw new ArgumentNullException("action");

            return Task.Factory
                       .StartNew(action, CancellationToken.None, TaskCreationOptions.PreferFairness,
                                 TaskScheduler.Default);
        }

        /// <summary>
        ///   Runs a task asynchronously. Tasks running in the background and should not interact with the user are
        ///   handled most efficiently when using the shared background threadpool.
        /// </summary>
        /// <param name="cancellationToken">
        ///   The <see cref = "System.Threading.CancellationToken" /> associated with the work itself. The token is being signaled when
        ///   the task is aborted before it had a chance to begin it's execution, and it's appropriate to listen the
        ///   aborting event by calling the <see cref = "System.Threading.CancellationToken.Register" /> method.
        /// </param>
        public static Task Run(CancellationToken cancellationToken, Action action)
        {
            if (action == null) throw new ArgumentNullException("action");

            return Task.Factory
                       .StartNew(action, cancellationToken, TaskCreationOptions.PreferFairness,
                                 TaskScheduler.Default);
        }

        /// <summary>
        ///   Runs a task asynchronously. Tasks running in the background and should not interact with the user are
        ///   handled most efficiently when using the shared background threadpool.
        /// </summary>
        /// <param name="cancellationToken">
        ///   The <see cref = "System.Threading.CancellationToken" /> associated with the work itself. The token is being signaled when
        ///   the task is aborted before it had a chance to begin it's execution, and it's appropriate to listen the
        ///   aborting event by calling the <see cref = "System.Threading.CancellationToken.Register" /> method.
        /// </param>
        public static Task<TResult> Run<TResult>(CancellationToken cancellationToken, Func<TResult> action)
        {
            if (action == null) throw new ArgumentNullException("action");

            return Task.Factory
                       .StartNew(action, cancellationToken, TaskCreationOptions.PreferFairness,
                                 TaskScheduler.Default);
        }
        #endregion

        #region Async.Await(...) methods
        /// <summary>
        ///   Waits for a task completion chaining another delegate to be executed in the GUI (or any other) thread. This
        ///   slots the <paramref name = "continuation" /> after you can be sure that the prior computation (<paramref
        ///                                                                                                          name
        ///                                                                                                          =
        ///                                                                                                          "task" />
        ///   ) is complete, so that the continuation can access its results without impacting the invoking thread.
        /// </summary>
        public static void Await(Task task, Action<Task> continuation)
        {
            if (task == null) throw new ArgumentNullException("task");
            if (continuation == null) throw new ArgumentNullException("continuation");

            // Created on the calling thread, so it captures that thread's synchronization context,
            // such as the GUI dispatcher.
            var asyncOp = AsyncOperationManager.CreateOperation(null);

            // The continuation runs whether the task succeeded, faulted or was cancelled; it must
            // check t's status.
            task.ContinueWith(delegate(Task t)
            {
                // The continuation is posted to the captured context, not run on the pool thread
                // that finished the task.
                asyncOp.PostOperationCompleted(arg => continuation(t), null);
            }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
        }

        /// <summary>
        ///   Waits for a task completion chaining another delegate to be executed in the GUI (or any other) thread. This
        ///   slots the <paramref name = "continuation" /> after you can be sure that the prior computation (<paramref
        ///                                                                                                          name
        ///                                                                                                          =
        ///                                                                                                          "task" />
        ///   ) is complete, so that the continuation can access its results without impacting the invoking thread.
        /// </summary>
        public static void Await<TResult>(Task<TResult> task, Action<Task<TResult>> continuation)
        {
            if (task == null) throw new ArgumentNullException("task");
            if (continuation == null) throw new ArgumentNullException("continuation");

            var asyncOp = AsyncOperationManager.CreateOperation(null);

            task.ContinueWith(delegate(Task<TResult> t)
            {
                asyncOp.PostOperationCompleted(arg => continuation(t), null);
            }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
        }
        #endregion

        #region Event handling methods
        private static void DefaultExceptionObserver(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Marks every unobserved task exception as observed process-wide, so they are
            // swallowed, not escalated.
            e.SetObserved();
        }
        #endregion
    }
}
