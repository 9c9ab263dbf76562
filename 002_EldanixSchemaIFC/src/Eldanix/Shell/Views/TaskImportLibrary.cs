/*
 * A TaskCreate preset for importing libraries, with no members of its own.
 */
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Eldanix.Data;
using Eldanix.Data.Operations;
using Eldanix.Shell.Models;

namespace Eldanix.Shell.Views
{
    public class TaskImportLibrary : TaskCreate
    {
        /// <summary>
        /// Import and Library are OR-ed into the single flag value that the base constructor
        /// receives.
        /// </summary>
        public TaskImportLibrary(IfcObjectDefinition instance, IShellApplication application)
            : base(instance, application, FormatOperations.Import | FormatOperations.Library)
        {
        }
    }
}
