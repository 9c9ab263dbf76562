namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Conductor roles Phase 1, Neutral 2, ProtectiveGround 3; Unset 0 is listed first and is the
   /// default.
   /// </summary>
   public enum PEnum_ConductorFunction
   {
      Unset = 0,
      NotKnown = -2,
      Other = -1,
      Phase = 1,
      Neutral = 2,
      ProtectiveGround = 3
   }
}
