namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Speaker kinds 1 to 4; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_AudioVisualSpeakerType
   {
      FULLRANGE = 1,
      MIDRANGE = 2,
      WOOFER = 3,
      TWEETER = 4
   }
}
