/*
 * Unitary control element kinds 1 to 7, marked for the building controls domain; NOTDEFINED 0 is
 * the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcBuildingControlsDomain)]
   public enum IfcUnitaryControlElementTypeEnum
   {
      ALARMPANEL = 1,
      CONTROLPANEL = 2,
      GASDETECTORPANEL = 3,
      HUMIDISTAT = 4,
      INDICATORPANEL = 5,
      MIMICPANEL = 6,
      THERMOSTAT = 7,
      NOTDEFINED = 0,
      USERDEFINED = -1      
   }
}
