/*
 * Air-side distribution kinds 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirSideDistributionType
   {
      SINGLEDUCT = 1,
      DUALDUCT = 2,
      MULTIZONE = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
