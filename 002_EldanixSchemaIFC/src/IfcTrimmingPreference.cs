/*
 * Trimming preference; UNSPECIFIED is 0, so an unset field reads as UNSPECIFIED.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTrimmingPreference
   {
      CARTESIAN = 1,
      PARAMETER = 2,
      UNSPECIFIED = 0
   }
}
