namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Control strategies 1 and 2; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CoolingTowerControlStrategy
   {
      FIXEDEXITINGWATERTEMP = 1,
      WETBULBTEMPRESET = 2,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
