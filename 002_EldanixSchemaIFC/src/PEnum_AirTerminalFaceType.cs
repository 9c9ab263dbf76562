/*
 * Face patterns 1 to 7, FOURWAYPATTERN through LOUVERED, with OTHER -1, NOTKNOWN -2 and UNSET 0 as
 * the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalFaceType
   {
      FOURWAYPATTERN = 1,
      SINGLEDEFLECTION = 2,
      DOUBLEDEFLECTION = 3,
      SIGHTPROOF = 4,
      EGGCRATE = 5,
      PERFORATED = 6,
      LOUVERED = 7,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
