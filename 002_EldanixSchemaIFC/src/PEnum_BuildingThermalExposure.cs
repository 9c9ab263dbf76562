namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Exposure levels 1 to 3; NOTKNOWN -2 and UNSET 0, with no OTHER member.
   /// </summary>
   public enum PEnum_BuildingThermalExposure
   {
      LIGHT = 1,
      MEDIUM = 2,
      HEAVY = 3,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
