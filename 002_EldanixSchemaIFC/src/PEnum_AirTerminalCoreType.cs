/*
 * Core kinds 1 to 4; NONE is -3, kept apart from UNSET 0, the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalCoreType
   {
      SHUTTERBLADE = 1,
      CURVEDBLADE = 2,
      REMOVABLE = 3,
      REVERSIBLE = 4,
      NONE = -3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
