/*
 * Unitary equipment kinds 1 to 4, marked for the HVAC domain; NOTDEFINED 0 is the default.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcHvacDomain)]
   public enum IfcUnitaryEquipmentTypeEnum
   {
      AIRHANDLER = 1,
      AIRCONDITIONINGUNIT = 2,
      SPLITSYSTEM = 3,
      ROOFTOPUNIT = 4,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
