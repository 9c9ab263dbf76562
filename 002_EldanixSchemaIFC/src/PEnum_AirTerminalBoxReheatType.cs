/*
 * Reheat kinds 1 to 4; NONE is -3, apart from OTHER -1, NOTKNOWN -2 and UNSET 0.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalBoxReheatType
   {
      ELECTRICALREHEAT = 1,
      WATERCOILREHEAT = 2,
      STEAMCOILREHEAT = 3,
      GASREHEAT = 4,
      NONE = -3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
