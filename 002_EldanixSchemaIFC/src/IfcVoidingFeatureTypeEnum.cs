/*
 * Voiding feature kinds 1 to 6; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcVoidingFeatureTypeEnum
   {
      CUTOUT = 1,
      NOTCH = 2,
      HOLE = 3,
      MITER = 4,
      CHAMFER = 5,
      EDGE = 6,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
