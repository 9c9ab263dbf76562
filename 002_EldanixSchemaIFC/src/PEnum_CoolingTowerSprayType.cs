namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Spray kinds 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoolingTowerSprayType
   {
      SPRAYFILLED = 1,
      SPLASHTYPEFILL = 2,
      FILMTYPEFILL = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
