namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Pipe connections 1 to 4; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
   /// </summary>
   public enum PEnum_CooledBeamPipeConnection
   {
      STRAIGHT = 1,
      RIGHT = 2,
      LEFT = 3,
      TOP = 4,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
