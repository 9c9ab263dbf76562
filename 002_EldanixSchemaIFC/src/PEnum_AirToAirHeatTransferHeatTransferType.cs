/*
 * Heat transfer kinds 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirToAirHeatTransferHeatTransferType
   {
      SENSIBLE = 1,
      LATENT = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
