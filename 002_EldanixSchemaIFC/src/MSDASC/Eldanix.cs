/*
 * Declares a record with a fixed field order for exchanging storage statistics with native code,
 * and an interface for shapes that expose input points, collect triangles and report a
 * triangulation mode.
 */
namespace MSDASC {
    /// <summary>
    /// Sequential layout keeps the fields in declared order so they line up with the native record;
    /// reordering or inserting fields would shift every later offset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct STATSTG { 
        /// <summary>
        /// The name crosses the boundary as a pointer to a null-terminated UTF-16 string, not as
        /// inline characters.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string pwcsName;
		public uint type;
		public ULARGE_INTEGER cbSize;
		public FILETIME mtime;
		public FILETIME ctime;			
		public FILETIME atime;			
		public uint grfMode;			
		public uint grfLocksSupported;			
		public System.Guid clsid;			
		public uint grfStateBits;			
		public uint reserved;
	}
} // MSDASC

namespace Poly2Tri
{
    internal interface ITriangulatable
    {
        void Prepare(TriangulationContext context);

        System.Collections.Generic.IList<TriangulationPoint> Points { get; }

        System.Collections.Generic.IList<DelaunayTriangle> Triangles { get; }

        void AddTriangle(DelaunayTriangle triangle);

        void AddTriangles(System.Collections.Generic.IEnumerable<DelaunayTriangle> list);

        void ClearTriangles();

        TriangulationMode TriangulationMode { get; }
    }
}
