namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Contactor kinds 1 to 7, CapacitorSwitching through Standard; Other -1, NotKnown -2, and Unset
   /// 0 as the default.
   /// </summary>
   public enum PEnum_ContactorType
   {
      CapacitorSwitching = 1,
      LowCurrent = 2,
      MagneticLatching = 3,
      MechanicalLatching = 4,
      Modular = 5,
      Reversing = 6,
      Standard = 7,
      Other = -1,
      NotKnown = -2,
      Unset = 0
   }
}
