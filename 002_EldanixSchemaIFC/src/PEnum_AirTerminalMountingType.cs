/*
 * Mounting kinds 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalMountingType
   {
      SURFACE = 1,
      FLATFLUSH = 2,
      LAYIN = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
