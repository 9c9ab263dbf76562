namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Flow arrangements 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoolingTowerFlowArrangement
   {
      COUNTERFLOW = 1,
      CROSSFLOW = 2,
      PARALLELFLOW = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
