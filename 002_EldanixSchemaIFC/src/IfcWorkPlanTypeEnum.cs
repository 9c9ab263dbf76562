/*
 * Plan kinds ACTUAL 1, BASELINE 2, PLANNED 3; NOTDEFINED 0 is the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWorkPlanTypeEnum
   {
      ACTUAL = 1,
      BASELINE = 2,
      PLANNED = 3,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
