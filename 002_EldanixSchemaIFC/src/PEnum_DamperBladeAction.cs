namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Blade actions 1 to 4; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_DamperBladeAction
   {
      FOLDINGCURTAIN = 1,
      PARALLEL = 2,
      OPPOSED = 3,
      SINGLE = 4,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
