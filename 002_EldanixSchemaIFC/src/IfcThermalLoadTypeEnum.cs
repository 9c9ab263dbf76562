/*
 * Thermal load kinds numbered from 0, so SENSIBLE is the default and NOTDEFINED is 3.
 */
namespace Eldanix.Schema.IFC
{
      public enum IfcThermalLoadTypeEnum
   {
      SENSIBLE = 0,
      LATENT = 1,
      RADIANT = 2,
      NOTDEFINED = 3
   }
}
