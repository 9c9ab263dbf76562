using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  public partial class SymbolLibrary2D
  {
    /// <summary>
    /// Moves a symbol instance to a position in millimetres.
    /// </summary>
    unsafe public void SetPosition(int symbolId, Vector3 position)
    {
      NativeModule.SetSymbolPosition(m_pZKitSymbolLibrary2D, symbolId, NativeModule.ToDzPoint(position));
    }
  }
}
