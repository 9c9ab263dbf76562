/*
 * Tax kinds Capitalised 1 and Expensed 2; Other -1, NotKnown -2, Unset 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AssetTaxType
   {
      Capitalised = 1,
      Expensed = 2,
      Other = -1,
      NotKnown = -2,
      Unset = 0
   }
}
