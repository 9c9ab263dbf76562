namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Fluid arrangements 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoilFluidArrangement
   {
      CROSSFLOW = 1,
      CROSSCOUNTERFLOW = 2,
      CROSSPARALLELFLOW = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
