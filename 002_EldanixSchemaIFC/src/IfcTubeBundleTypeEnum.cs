/*
 * Tube bundle kinds numbered from 0, so FINNED is the default; USERDEFINED is 1 and NOTDEFINED 2.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcHvacDomain)]
   public enum IfcTubeBundleTypeEnum
   {
      FINNED = 0x0,
      USERDEFINED = 0x1,
      NOTDEFINED = 0x2
   }
}
