using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Tekla.Reviewer.BSVersionConversion
{
    /// <summary>
    /// Hands the caller a running conversion step: the converter, its task and progress, and the
    /// source that cancels it.
    /// </summary>
    public delegate void ProgressCallback<T>(T sender, Task task, Progress progress, CancellationTokenSource cancellationTokenSource);

    /// <summary>
    /// One step of the conversion chain: converts the libraries of the project in ProjectPath from
    /// the schema version VersionText to the next one.
    /// </summary>
    public abstract class VersionConverter
    {
        protected VersionConverter(string projectPath)
        {
            ProjectPath = projectPath;
        }

        public string ProjectPath { get; private set; }

        public string VersionText { get; protected set; }

        /// <summary>
        /// Converts the given libraries, or those read from ProjectPath when none are given, and
        /// raises Converted, or ConversionCanceled when cancelled.
        /// </summary>
        public abstract void GetConvertedLibraries(IDictionary<string, IEnumerable<object>> libraries = null, ProgressCallback<VersionConverter> progressCallback = null);

        /// <summary>
        /// Writes the converted libraries to ProjectPath.
        /// </summary>
        public abstract void WriteLibraries();

        public abstract void Clear();

        public event EventHandler<ConverterEventArgs> Converted;

        public event EventHandler ConversionCanceled;

        protected void OnConverted(ConverterEventArgs e)
        {
            Converted.Raise(this, e);
        }

        protected void OnConversionCanceled(EventArgs e)
        {
            ConversionCanceled.Raise(this, e);
        }
    }

    public class ConverterEventArgs : EventArgs
    {
        public ConverterEventArgs(IDictionary<string, IEnumerable<object>> libraries)
        {
            Libraries = libraries;
        }

        /// <summary>
        /// Gets the converted libraries by library name.
        /// </summary>
        public IDictionary<string, IEnumerable<object>> Libraries { get; private set; }
    }
}
