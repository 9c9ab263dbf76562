/*
 * Tendon kinds 1 to 4, with NOTDEFINED 0 as the default and USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTendonTypeEnum
   {
      STRAND = 1,
      WIRE = 2,
      BAR = 3,
      COATED = 4,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
