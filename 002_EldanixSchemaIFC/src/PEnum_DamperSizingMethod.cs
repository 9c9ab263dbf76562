namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Sizing methods 1 and 2; NOTKNOWN -2 and UNSET 0, with no OTHER member.
   /// </summary>
   public enum PEnum_DamperSizingMethod
   {
      NOMINAL = 1,
      EXACT = 2,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
