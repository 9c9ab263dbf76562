namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Single member RJ = 1; default of this type is 0, which has no name.
   /// </summary>
   public enum PEnum_DistributionPortTelephoneType
   {
      RJ = 1
   }
}
