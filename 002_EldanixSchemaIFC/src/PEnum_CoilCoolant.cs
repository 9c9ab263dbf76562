namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Coolants 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoilCoolant
   {
      WATER = 1,
      BRINE = 2,
      GLYCOL = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
