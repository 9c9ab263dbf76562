/*
 * Fan coil arrangements 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirHandlerFanCoilArrangement
   {
      BLOWTHROUGH = 1,
      DRAWTHROUGH = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
