namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Air flow configurations 1 to 3; OTHER -1, NOTKNOWN -2, and UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CooledBeamActiveAirFlowConfigurationType
   {
      BIDIRECTIONAL = 1,
      UNIDIRECTIONALRIGHT = 2,
      UNIDIRECTIONALLEFT = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
