namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Bath kinds 1 to 8; Other is -2 and NotKnown -1, the reverse of PEnum_AirHandlerConstruction's
   /// OTHER and NOTKNOWN.
   /// </summary>
   public enum PEnum_BathType
   {
      Domestic = 1,
      DomesticCorner = 2,
      Foot = 3,
      Jacuzzi = 4,
      Plunge = 5,
      Sitz = 6,
      Treatment = 7,
      Whirlpool = 8,
      Other = -2,
      NotKnown = -1,
      Unset = 0
   }
}
