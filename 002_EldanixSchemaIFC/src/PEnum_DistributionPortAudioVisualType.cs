namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Port audio-visual types 1 to 8; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_DistributionPortAudioVisualType
   {
      DIN = 1,
      DSUB = 2,
      DVI = 3,
      EIAJ = 4,
      HDMI = 5,
      RCA = 6,
      TRS = 7,
      XLR = 8
   }
}
