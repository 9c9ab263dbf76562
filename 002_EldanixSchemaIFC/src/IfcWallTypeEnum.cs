/*
 * Wall kinds 1 to 5; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWallTypeEnum
   {
      STANDARD = 1,
      POLYGONAL = 2,
      SHEAR = 3,
      ELEMENTEDWALL = 4,
      PLUMBINGWALL = 5,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
