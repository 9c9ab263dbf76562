namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Operation kinds 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_DamperOperation
   {
      AUTOMATIC = 1,
      MANUAL = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
