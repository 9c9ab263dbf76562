/*
 * Insurance kinds Personal 1 and Real 2; Other -1, NotKnown -2, Unset 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AssetInsuranceType
   {
      Personal = 1,
      Real = 2,
      Other = -1,
      NotKnown = -2,
      Unset = 0
   }
}
