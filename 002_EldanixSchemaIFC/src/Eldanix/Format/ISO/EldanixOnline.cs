/*
 * Declares an IfcProjectLibrary format marked for import and library use; all of its behaviour
 * comes from FormatIFZ, since the class adds only an empty constructor.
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
    /// The first FormatInfo argument is null here, where LibraryIFZ passes "ifczip"; the flags
    /// combine Import with Library rather than Document.
    /// </summary>
    [FormatInfo(null, typeof(IfcProjectLibrary), FormatOperations.Import | FormatOperations.Library)]
    [DisplayName("Eldanix.com")]
    [Description("Libraries available from Eldanix.com")]
    public class EldanixOnline : FormatIFZ
    {
        /// <summary>
        /// Construct.
        /// </summary>
        public EldanixOnline()
        {
        }
     }
}
