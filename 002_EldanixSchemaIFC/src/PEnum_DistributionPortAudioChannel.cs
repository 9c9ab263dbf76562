namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Audio channels 1 to 12, NONE being 1 and SUBWOOFER 12; OTHER -1, NOTKNOWN -2, and UNSET 0 as
   /// the default.
   /// </summary>
   public enum PEnum_DistributionPortAudioChannel
   {
      NONE = 1,
      COMPOSITE = 2,
      STEREO = 3,
      FRONTLEFT = 4,
      FRONTCENTER = 5,
      FRONTRIGHT = 6,
      SIDELEFT = 7,
      SIDERIGHT = 8,
      BACKLEFT = 9,
      BACKCENTER = 10,
      BACKRIGHT = 11,
      SUBWOOFER = 12,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
