/*
 * Declares an IfcProjectLibrary format named "ifczip" that inherits all of its reading and writing
 * logic from FormatIFZ, adding only an empty constructor.
 */
using Eldanix.Data;
using Eldanix.Data.Import;
using Eldanix.Schema.IFC;
using Eldanix.Schema.EXPRESS;
using System.ComponentModel;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using System.IO.Compression;

namespace Eldanix.Format.ISO
{
    /// <summary>
    /// The flags pair Document with Import, not with Library as EldanixOnline does, so the two
    /// formats share a base class but are registered differently.
    /// </summary>
    [FormatInfo("ifczip", typeof(IfcProjectLibrary), FormatOperations.Document | FormatOperations.Import)]
    [DisplayName("IFC Library")]
    [Description("ISO-10303-21 compressed file format embedding all external references.")]
    public class LibraryIFZ : FormatIFZ
    {
    	/// <summary>
    	/// Construct.
    	/// </summary>
        public LibraryIFZ()
        {
        }
     }
}
