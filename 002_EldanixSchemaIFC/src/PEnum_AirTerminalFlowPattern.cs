/*
 * Flow patterns 1 to 7, LINEARSINGLE through COMPACTJET; OTHER -1, NOTKNOWN -2, UNSET 0 as the
 * default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalFlowPattern
   {
      LINEARSINGLE = 1,
      LINEARDOUBLE = 2,
      LINEARFOURWAY = 3,
      RADIAL = 4,
      SWIRL = 5,
      DISPLACEMENT = 6,
      COMPACTJET = 7,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
