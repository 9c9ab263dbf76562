/*
 * Discharge directions 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalDischargeDirection
   {
      PARRALLEL = 1,
      PERPENDICULAR = 2,
      ADJUSTABLE = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
