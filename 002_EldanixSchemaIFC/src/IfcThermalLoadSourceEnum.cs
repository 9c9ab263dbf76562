/*
 * Thermal load sources numbered from 0, so PEOPLE, not NOTDEFINED, is the default value.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcThermalLoadSourceEnum
   {
      PEOPLE = 0x0,
      LIGHTING = 0x1,
      EQUIPMENT = 0x2,
      VENTILATIONINDOORAIR = 0x3,
      VENTILATIONOUTSIDEAIR = 0x4,
      RECIRCULATEDAIR = 0x5,
      EXHAUSTAIR = 0x6,
      AIREXCHANGERATE = 0x7,
      DRYBULBTEMPERATURE = 0x8,
      RELATIVEHUMIDITY = 0x9,
      INFILTRATION = 0xA,
      /// <summary>
      /// USERDEFINED and NOTDEFINED are 0xB and 0xC here, not -1 and 0 as in IfcTendonTypeEnum.
      /// </summary>
      USERDEFINED = 0xB,
      NOTDEFINED = 0xC
   }
}
