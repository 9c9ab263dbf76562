/*
 * Vibration isolator kinds 1 and 2; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcHvacDomain)]
   public enum IfcVibrationIsolatorTypeEnum
   {
      COMPRESSION = 1,
      SPRING = 2,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
