namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Breaker kinds 1 to 4; Other -1, NotKnown -2, Unset 0 as the default.
   /// </summary>
   public enum PEnum_CircuitBreakerType
   {
      ACB = 1,
      MCB = 2,
      MCCB = 3,
      Vacuum = 4,
      Other = -1,
      NotKnown = -2,
      Unset = 0
   }
}
