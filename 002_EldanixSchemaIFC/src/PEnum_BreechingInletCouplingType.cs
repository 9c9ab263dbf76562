namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Coupling kinds 1 and 2; OTHER -2, USERDEFINED -1, and NOTDEFINED 0 as the default.
   /// </summary>
   public enum PEnum_BreechingInletCouplingType
   {
      INSTANTANEOUS_FEMALE = 1,
      INSTANTANEOUD_MALE = 2,
      OTHER = -2,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
