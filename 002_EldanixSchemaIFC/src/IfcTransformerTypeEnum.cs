/*
 * Transformer kinds 1 to 5, marked with DomainSchema(Division.IfcElectricalDomain); NOTDEFINED 0
 * is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcElectricalDomain)]
   public enum IfcTransformerTypeEnum
   {
      NOTDEFINED = 0,
      USERDEFINED = -1,
      CURRENT = 0x1,
      FREQUENCY = 0x2,
      VOLTAGE = 0x3,
      INVERTER = 0x4,
      RECTIFIER = 0x5
   }
}
