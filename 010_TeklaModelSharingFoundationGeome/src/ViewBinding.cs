/*
 * Wraps an interop view binding created by internal code and returns it unchanged through
 * InternalBinding.
 */
using _ViewBinding = Tekla.ModelSharingFoundation.Data.Interop.ViewBinding;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public class ViewBinding
    {
        private readonly _ViewBinding _viewBinding;

        internal ViewBinding(_ViewBinding viewBinding)
        {
            _viewBinding = viewBinding;
        }

        public _ViewBinding InternalBinding
        {
            get { return _viewBinding; }
        }
    }
}
