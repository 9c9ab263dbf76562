/*
 * Read-only contract giving an air terminal occurrence its airflow type and location.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Description( "Common property set for air terminal occurrences." )]
    public interface Pset_AirTerminalOccurrence {
        PEnum_AirTerminalAirflowType AirflowType { get; }
        PEnum_AirTerminalLocation Location { get; }
    }

}
