using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// Loads a project's model files into reference files through the model importer, and releases
    /// them when disposed.
    /// </summary>
    public sealed class ModelFileLoader : IDisposable
    {
        private readonly List<ModelFile> _modelFiles = new List<ModelFile>();
        private readonly List<ModelFile> _loadedModelFiles = new List<ModelFile>();
        private readonly Dictionary<ModelFile, ReferenceFile> _referenceFiles = new Dictionary<ModelFile, ReferenceFile>();

        /// <summary>
        /// Raised after each model file is loaded or has failed to load.
        /// </summary>
        public event EventHandler Loaded;

        /// <summary>
        /// Gets the model files loaded so far, in the order they were added.
        /// </summary>
        public IList<ModelFile> LoadedModelFiles
        {
            get { return _loadedModelFiles.AsReadOnly(); }
        }

        public void Add(ModelFile modelFile)
        {
            _modelFiles.Add(modelFile);
        }

        /// <summary>
        /// Loads every added model file not loaded yet. A file the importer cannot read is logged and
        /// left out; an exception thrown by a Loaded handler stops the loading.
        /// </summary>
        public void LoadFiles()
        {
            foreach (var modelFile in _modelFiles.Except(_loadedModelFiles).ToList())
            {
                try
                {
                    _referenceFiles[modelFile] = new ReferenceFile(modelFile.FileName);
                    _loadedModelFiles.Add(modelFile);
                }
                catch (Exception exception)
                {
                    DebugOutput.WriteLine("ModelFileLoader", "Cannot load {0}: {1}", modelFile.FileName, exception.Message);
                }
                Loaded.Raise(this, EventArgs.Empty);
            }
        }

        public ReferenceFile GetReferenceFile(ModelFile modelFile)
        {
            return _referenceFiles[modelFile];
        }

        public void Dispose()
        {
            foreach (var referenceFile in _referenceFiles.Values)
            {
                referenceFile.InteropReferenceFile.Dispose();
            }
            _referenceFiles.Clear();
            _loadedModelFiles.Clear();
        }
    }
}
