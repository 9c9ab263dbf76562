namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Touch screen kinds 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_AudioVisualDisplayTouchScreen
   {
      SINGLETOUCH = 1,
      MULTITOUCH = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
