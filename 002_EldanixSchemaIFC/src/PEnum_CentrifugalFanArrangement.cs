namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Each ARRANGEMENTn equals n; 5 and 6 are not listed, so those integers cast to this type have
   /// no name.
   /// </summary>
   public enum PEnum_CentrifugalFanArrangement
   {
      ARRANGEMENT1 = 1,
      ARRANGEMENT2 = 2,
      ARRANGEMENT3 = 3,
      ARRANGEMENT4 = 4,
      ARRANGEMENT7 = 7,
      ARRANGEMENT8 = 8,
      ARRANGEMENT9 = 9,
      ARRANGEMENT10 = 10,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
