namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Circuit kinds 1 to 4, one open and three closed; UNSET 0 is the default.
   /// </summary>
   public enum PEnum_CoolingTowerCircuitType
   {
      OPENCIRCUIT = 1,
      CLOSEDCIRCUITWET = 2,
      CLOSEDCIRCUITDRY = 3,
      CLOSEDCIRCUITDRYWET = 4,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
