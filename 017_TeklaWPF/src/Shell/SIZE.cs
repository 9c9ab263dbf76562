/*
 * A width and height pair stored as two ints in declaration order, matching a native two-int size
 * structure in interop calls.
 */
using System.Runtime.InteropServices;

namespace Tekla.WPF.Shell
{
  [StructLayout(LayoutKind.Sequential)]
  public struct SIZE
  {
    public int Width
    {
      get
      {
        return width;
      }
      set
      {
        width = value;
      }
    }

    public int Height
    {
      get
      {
        return height;
      }
      set
      {
        height = value;
      }
    }

    private int width;

    private int height;
  }
}
