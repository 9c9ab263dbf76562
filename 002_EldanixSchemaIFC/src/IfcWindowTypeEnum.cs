/*
 * Window kinds 1 to 3; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWindowTypeEnum
   {
      WINDOW = 1,
      SKYLIGHT = 2,
      LIGHTDOME = 3,
      USERDEFINED = -1,
      NOTDEFINED = 0,
   }
}
