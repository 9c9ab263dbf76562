/*
 * A TaskCreate preset for exporting documents; all behaviour comes from the base class.
 */
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Eldanix.Data;
using Eldanix.Data.Operations;
using Eldanix.Shell.Models;

namespace Eldanix.Shell.Views
{
    public class TaskExportDocument : TaskCreate
    {
        /// <summary>
        /// Export and Document are combined with a bitwise OR; instance and application pass
        /// through unchanged.
        /// </summary>
        public TaskExportDocument(IfcObjectDefinition instance, IShellApplication application)
            : base(instance, application, FormatOperations.Export | FormatOperations.Document)
        {
        }
    }
}
