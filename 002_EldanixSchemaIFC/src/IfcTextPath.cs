/*
 * Text directions 1 to 4; no member is 0, so default(IfcTextPath) has no name.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTextPath
   {
      LEFT = 1,
      RIGHT = 2,
      UP = 3,
      DOWN = 4
   }
}
