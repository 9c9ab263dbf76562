/*
 * Window style construction kinds 1 to 7; NOTDEFINED 0 is the default, and OTHER_CONSTRUCTION is
 * 7, with no USERDEFINED member.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWindowStyleConstructionEnum
   {
      ALUMINIUM = 1,
      HIGH_GRADE_STEEL = 2,
      STEEL = 3,
      WOOD = 4,
      ALUMINUM_WOOD = 5,
      PLASTIC = 6,
      OTHER_CONSTRUCTION = 7,
      NOTDEFINED = 0
   }
}
