using Eldanix.Schema.IFC;

namespace Eldanix.Shell.Models
{
    /// <summary>
    /// The program as a task view sees it: the document it has open.
    /// </summary>
    public interface IShellApplication
    {
        /// <summary>The open document: the root object read from a file, or null before one is read.</summary>
        IfcObjectDefinition Document { get; set; }
    }
}
