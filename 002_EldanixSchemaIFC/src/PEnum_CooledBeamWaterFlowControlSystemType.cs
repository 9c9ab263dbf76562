namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Flow control systems 1 to 4, where NONE is 1 and distinct from UNSET 0, the default.
   /// </summary>
   public enum PEnum_CooledBeamWaterFlowControlSystemType
   {
      NONE = 1,
      ONOFFVALVE = 2,
      TWOWAYVALVE = 3,
      THREEWAYVALVE = 4,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0,
   }
}
