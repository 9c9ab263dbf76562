using System;
using System.Collections.Generic;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// A model file imported through the native importer. The geometric model and the clash check
    /// read the objects' geometry and layers from its import database.
    /// </summary>
    public class ReferenceFile : IDisposable
    {
        public ReferenceFile(string fileName)
        {
            FileName = fileName;
            ForeignObjectImportDatabase = new ForeignObjectImportDatabase(fileName);
        }

        public string FileName { get; private set; }

        public ForeignObjectImportDatabase ForeignObjectImportDatabase { get; private set; }

        public IEnumerable<ReferenceObject> ReferenceObjects
        {
            get { return ForeignObjectImportDatabase.ReferenceObjects; }
        }

        public void Dispose()
        {
            ForeignObjectImportDatabase.Dispose();
        }
    }
}
