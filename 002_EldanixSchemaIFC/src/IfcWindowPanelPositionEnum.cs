/*
 * Panel positions 1 to 5; NOTDEFINED 0 is the default, with no USERDEFINED member.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWindowPanelPositionEnum
   {
      LEFT = 1,
      MIDDLE = 2,
      RIGHT = 3,
      BOTTOM = 4,
      TOP = 5,
      NOTDEFINED = 0
   }
}
