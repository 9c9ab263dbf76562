namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Capacity control methods 1 to 8, FANCYCLING through VARIABLESPEEDPUMP; OTHER -1, NOTKNOWN -2,
   /// and UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoolingTowerCapacityControl
   {
      FANCYCLING = 1,
      TWOSPEEDFAN = 2,
      VARIABLESPEEDFAN = 3,
      DAMPERSCONTROL = 4,
      BYPASSVALVECONTROL = 5,
      MULTIPLESERIESPUMPS = 6,
      TWOSPEEDPUMP = 7,
      VARIABLESPEEDPUMP = 8,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
