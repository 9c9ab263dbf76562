/*
 * Airflow kinds 1 to 3; OTHER -1, NOTKNOWN -2, UNSET 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirTerminalAirflowType
   {
      SUPPLYAIR = 1,
      RETURNAIR = 2,
      EXHAUSTAIR = 3,
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
