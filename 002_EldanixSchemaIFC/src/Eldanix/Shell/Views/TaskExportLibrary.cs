/*
 * A TaskCreate preset for exporting libraries, with no members of its own.
 */
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Eldanix.Data;
using Eldanix.Data.Operations;
using Eldanix.Shell.Models;

namespace Eldanix.Shell.Views
{
    public class TaskExportLibrary : TaskCreate
    {
        /// <summary>
        /// Export and Library are OR-ed into the single flag value that the base constructor
        /// receives.
        /// </summary>
        public TaskExportLibrary(IfcObjectDefinition instance, IShellApplication application)
            : base(instance, application, FormatOperations.Export | FormatOperations.Library)
        {
        }
    }
}
