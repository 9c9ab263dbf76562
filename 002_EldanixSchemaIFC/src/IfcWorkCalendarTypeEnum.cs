/*
 * Calendar shifts 1 to 3; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWorkCalendarTypeEnum
   {
      FIRSTSHIFT = 1,
      SECONDSHIFT = 2,
      THIRDSHIFT = 3,
      NOTDEFINED = 0,
      USERDEFINED = -1
   }
}
