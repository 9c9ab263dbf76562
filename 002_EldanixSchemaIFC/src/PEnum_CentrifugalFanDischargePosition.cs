namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Discharge positions 1 to 8, TOPHORIZONTAL through UPBLAST; OTHER -1, NOTKNOWN -2, and UNSET 0
   /// as the default.
   /// </summary>
   public enum PEnum_CentrifugalFanDischargePosition
   {
      TOPHORIZONTAL = 1,
      TOPANGULARDOWN = 2,
      TOPANGULARUP = 3,
      DOWNBLAST = 4,
      BOTTOMANGULARDOWN = 5,
      BOTTOMHORIZONTAL = 6,
      BOTTOMANGULARUP = 7,
      UPBLAST = 8,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
