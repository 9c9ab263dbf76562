namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Rotation directions 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CentrifugalFanRotation
   {
      CLOCKWISE = 1,
      COUNTERCLOCKWISE = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
