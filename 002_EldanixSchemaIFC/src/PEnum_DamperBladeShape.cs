namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Blade shapes 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_DamperBladeShape
   {
      FLAT = 1,
      FABRICATEDAIRFOIL = 2,
      EXTRUDEDAIRFOIL = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
