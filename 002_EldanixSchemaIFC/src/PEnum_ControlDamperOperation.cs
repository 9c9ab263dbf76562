namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Operation kinds written in hex 0x1 to 0x3, the same values as 1 to 3; UNSET 0 is the default.
   /// </summary>
   public enum PEnum_ControlDamperOperation
   {
      LINEAR = 0x1,
      EXPONENTIAL = 0x2,
      IFCPOLYLINE = 0x3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
