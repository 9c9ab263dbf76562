/*
 * Gives public access to a native 2D symbol library that is created from a geometric model at
 * construction. Templates are made from a bitmap and an origin, and instances are created from a
 * template id, then positioned or deleted by symbol id. Each call is passed straight to the native
 * library, which this class disposes when Dispose is called.
 */
using System;
using Tekla.Common.Geometry;
using System.Drawing;
using _GeometricModel = Tekla.ModelSharingFoundation.Data.Interop.GeometricModel;
using SymbolLibrary2DNative = Tekla.ModelSharingFoundation.Data.Interop.SymbolLibrary2D;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public class SymbolLibrary2D : IDisposable
    {
        private readonly SymbolLibrary2DNative _symbolLibrary2D;

        internal SymbolLibrary2D(_GeometricModel geometricModel)
        {
            _symbolLibrary2D = geometricModel.CreateSymbolLibrary2D();
        }

        public int CreateSymbolInstance(int templateId)
        {
            return _symbolLibrary2D.CreateSymbolInstance(templateId);
        }
        public void SetPosition(int symbolId, Vector3 position)
        {
            _symbolLibrary2D.SetPosition(symbolId, position);
        }

        public void DeleteSymbol(int symbolId)
        {
            _symbolLibrary2D.DeleteSymbol(symbolId);
        }

        public int CreateTexturedTemplate(Bitmap bitmap, Vector2 origin)
        {
            return _symbolLibrary2D.CreateTexturedTemplate(bitmap, origin);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call releases the native library; when disposing is false,
        /// nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _symbolLibrary2D.Dispose();
            }
        }
    }
}
