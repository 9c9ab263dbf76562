namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Same names and numbers as PEnum_AudioVisualReceiverType; no member is 0.
   /// </summary>
   public enum PEnum_AudioVisualTunerType
   {
      AUDIO = 1,
      VIDEO = 2,
      AUDIOVIDEO = 3
   }
}
