/*
 * Box arrangements 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalBoxArrangementType
   {
      SINGLEDUCT = 1,
      DUALDUCT = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
