namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Power sources 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CompressorTypePowerSource
   {
      MOTORDRIVEN = 1,
      ENGINEDRIVEN = 2,
      GASTURBINE = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
