namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Inlet kinds 1 and 2; OTHER -2, USERDEFINED -1, NOTDEFINED 0 as the default.
   /// </summary>
   public enum PEnum_BreechingInletType
   {
      TWOWAY = 1,
      FOURWAY = 2,
      OTHER = -2,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
