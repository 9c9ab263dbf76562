namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Polarities Normal 1 and Reverse 2; Other -1, NotKnown -2, Unset 0 as the default.
   /// </summary>
   public enum PEnum_ControllerPolarity
   {
      Normal = 1,
      Reverse = 2,
      Other = -1,
      NotKnown = -2,
      Unset = 0
   }
}
