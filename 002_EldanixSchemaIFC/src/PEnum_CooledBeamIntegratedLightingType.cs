namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Lighting kinds 1 to 4, where NONE is 1 and distinct from UNSET 0, the default.
   /// </summary>
   public enum PEnum_CooledBeamIntegratedLightingType
   {
      NONE = 1,
      DIRECT = 2,
      INDIRECT = 3,
      DIRECTANDINDIRECT = 4,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
