namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Connection sides 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoilConnectionDirection
   {
      LEFT = 1,
      RIGHT = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
