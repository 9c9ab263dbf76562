/*
 * Finish kinds 1 and 2; NONE is -3, kept apart from UNSET 0.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalFinishType
   {
      ANNODIZED = 1,
      PAINTED = 2,
      NONE = -3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
