namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Conduit shapes; Other is the positive value 3, not -1, and NotKnown is -2.
   /// </summary>
   public enum PEnum_ConduitShapeType
   {
      Unset = 0,
      NotKnown = -2,
      Circular = 1,
      Oval = 2,
      Other = 3
   }
}
