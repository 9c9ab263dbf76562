namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Orientations 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_DamperOrientation
   {
      VERTICAL = 1,
      HORIZONTAL = 2,
      VERTICALORHORIZONTAL = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
