/*
 * Shapes 1 to 4; the -2 member is spelled NOTUNKNOWN here rather than NOTKNOWN.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalShape
   {
      ROUND = 1,
      RECTANGULAR = 2,
      SQUARE = 3,
      SLOT = 4,
      OTHER = -1,
      NOTUNKNOWN = -2,
      UNSET = 0
   }
}
