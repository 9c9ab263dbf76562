using System;

namespace Tekla.Diagnostics
{
    /// <summary>
    /// A disposable scope for performance tracing.
    /// </summary>
    public class PerformanceTracer : IDisposable
    {
        /// <summary>
        /// Both members do nothing, so a using block around this type measures and writes nothing.
        /// </summary>
        public PerformanceTracer(string message) {}

        public void Dispose() {}
    }
}
