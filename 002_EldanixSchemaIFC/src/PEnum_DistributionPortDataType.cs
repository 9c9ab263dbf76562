namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Port data types; RADIO is listed before USB but holds 6, USB 5.
   /// </summary>
   public enum PEnum_DistributionPortDataType
   {
      COAXIAL = 1,
      DSUB = 2,
      INFRARED = 3,
      RJ = 4,
      RADIO = 6,
      USB = 5
   }
}
