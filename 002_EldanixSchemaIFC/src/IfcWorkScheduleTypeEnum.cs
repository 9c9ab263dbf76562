/*
 * Same names and numbers as IfcWorkPlanTypeEnum, so a cast between the two keeps the name.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWorkScheduleTypeEnum
   {
      ACTUAL = 1,
      BASELINE = 2,
      PLANNED = 3,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
