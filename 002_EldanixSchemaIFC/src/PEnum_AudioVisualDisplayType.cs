namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Display kinds 1 to 5; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_AudioVisualDisplayType
   {
      CRT = 1,
      DLP = 2,
      LCD = 3,
      LED = 4,
      PLASMA = 5,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
