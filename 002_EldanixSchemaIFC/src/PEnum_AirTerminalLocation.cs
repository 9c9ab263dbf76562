/*
 * Terminal locations 1 to 6; OTHER -1, NOTKNOWN -2, and UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalLocation
   {
      SIDEWALLHIGH = 1,
      SIDEWALLLOW = 2,
      CEILINGPERIMETER = 3,
      CEILINGINTERIOR = 4,
      FLOOR = 5,
      SILL = 6,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
