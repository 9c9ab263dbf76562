namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Genders Female 1 and Male 2; NotKnown -2, Other -1, Unset 0 as the default.
   /// </summary>
   public enum PEnum_ConnectionGender
   {
      NotKnown = -2,
      Other = -1,
      Unset = 0,
      Female = 1,
      Male = 2
   }
}
