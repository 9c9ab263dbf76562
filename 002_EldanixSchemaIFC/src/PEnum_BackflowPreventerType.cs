namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// Backflow preventer kinds where NONE is the positive value 1, distinct from UNSET 0, the
   /// default; OTHER -1, NOTKNOWN -2.
   /// </summary>
   public enum PEnum_BackflowPreventerType
   {
      NONE = 1,
      ATMOSPHERICVACUUMBREAKER = 2,
      ANTISIPHONVALVE = 3,
      DOUBLECHECKBACKFLOWPREVENTER = 4,
      PRESSUREVACUUMBREAKER = 5,
      REDUCEDPRESSUREBACKFLOWPREVENTER = 6,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
