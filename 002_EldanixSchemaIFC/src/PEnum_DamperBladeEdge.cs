namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Blade edges 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_DamperBladeEdge
   {
      CRIMPED = 1,
      UNCRIMPED = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
