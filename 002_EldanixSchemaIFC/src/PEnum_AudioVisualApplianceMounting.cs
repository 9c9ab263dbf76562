namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Mounting kinds 1 to 3; no member is 0, so the default has no name.
   /// </summary>
   public enum PEnum_AudioVisualApplianceMounting
   {
      FREESTANDING = 1,
      CEILING = 2,
      WALL = 3
   }
}
