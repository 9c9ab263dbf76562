/*
 * Flow control kinds 1 and 2; NONE is -3, kept apart from UNSET 0.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalFlowControlType
   {
      DAMPER = 1,
      BELLOWS = 2,
      NONE = -3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
