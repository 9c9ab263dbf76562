/*
 * Schedule periods ANNUAL 1 through DAILY 4; USERDEFINED is -1 and NOTDEFINED 0, the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTimeSeriesScheduleTypeEnum
   {
      ANNUAL = 1,
      MONTHLY = 2,
      WEEKLY = 3,
      DAILY = 4,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
