namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Boiler modes 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_BoilerOperatingMode
   {
      FIXED = 1,
      TWOSTEP = 2,
      MODULATING = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
