/*
 * Amplifier kinds 1 and 2; no member is 0, so the default has no name.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AudioVisualAmplifierType
   {
      FIXED = 1,
      VARIABLE = 2
   }
}
