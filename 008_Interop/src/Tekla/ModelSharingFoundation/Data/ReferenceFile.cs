using System.Collections.Generic;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// A model file of a reference model and the reference objects read from it. It lives beside its
    /// interop counterpart, which the geometric model and the clash check take.
    /// </summary>
    public class ReferenceFile
    {
        public ReferenceFile(string fileName)
        {
            InteropReferenceFile = new Interop.ReferenceFile(fileName);
        }

        public string FileName
        {
            get { return InteropReferenceFile.FileName; }
        }

        public Interop.ReferenceFile InteropReferenceFile { get; private set; }

        public IEnumerable<ReferenceObject> ReferenceObjectCollection
        {
            get { return InteropReferenceFile.ReferenceObjects; }
        }

        public override string ToString()
        {
            return FileName;
        }
    }
}
