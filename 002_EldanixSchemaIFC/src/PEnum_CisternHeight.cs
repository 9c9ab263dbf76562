namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// None is the ordinary value 3, and Other -2, NotKnown -1, unlike PEnum_CoilCoolant.
   /// </summary>
   public enum PEnum_CisternHeight
   {
      HighLevel = 1,
      LowLevel = 2,
      None = 3,
      Other = -2,
      NotKnown = -1,
      Unset = 0
   }
}
