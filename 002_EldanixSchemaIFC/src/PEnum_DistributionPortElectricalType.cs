namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Electrical port types 1 to 3; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_DistributionPortElectricalType
   {
      ACPLUG = 1,
      DCPLUG = 2,
      CRIMP = 3
   }
}
