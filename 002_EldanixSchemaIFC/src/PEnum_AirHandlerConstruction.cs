/*
 * Air handler construction kinds 1 and 2; OTHER -1, NOTKNOWN -2, and UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirHandlerConstruction
   {
      MANUFACTUREDITEM = 1,
      CONSTRUCTEDONSITE = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
