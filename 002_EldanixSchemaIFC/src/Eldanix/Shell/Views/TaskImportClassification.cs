/*
 * A TaskCreate preset for importing classifications; it adds no members of its own.
 */
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Eldanix.Data;
using Eldanix.Data.Operations;
using Eldanix.Shell.Models;

namespace Eldanix.Shell.Views
{
    public class TaskImportClassification : TaskCreate
    {
        /// <summary>
        /// Import and Classification are OR-ed into one FormatOperations value for the base
        /// constructor.
        /// </summary>
        public TaskImportClassification(IfcObjectDefinition instance, IShellApplication application)
            : base(instance, application, FormatOperations.Import | FormatOperations.Classification)
        {
        }
    }
}
