namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Signal port types 1 and 2; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_DistributionPortSignalType
   {
      CRIMP = 1,
      RJ = 2
   }
}
