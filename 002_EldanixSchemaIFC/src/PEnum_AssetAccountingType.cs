/*
 * Mixed-case members: Fixed 1, NonFixed 2, Other -1, NotKnown -2, and Unset 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AssetAccountingType
   {
      Fixed = 1,
      NonFixed = 2,
      Other = -1,
      NotKnown = - 2,
      Unset = 0
   }
}
