namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Player kinds 1 to 3; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_AudioVisualPlayerType
   {
      AUDIO = 1,
      VIDEO = 2,
      AUDIOVIDEO = 3
   }
}
