namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Same names and numbers as PEnum_AudioVisualPlayerType; no member is 0.
   /// </summary>
   public enum PEnum_AudioVisualReceiverType
   {
      AUDIO = 1,
      VIDEO = 2,
      AUDIOVIDEO = 3
   }
}
