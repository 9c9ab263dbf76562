using DevComponents.DotNetBar;
using Eldanix.Schema;
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;


namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// A pre-defined font used for generic annotation. Subtypes to indicate the draughting font look available.
    /// 
    /// NOTE In developing this entity, provision is made for similar entities pertaining to other software implementation
    /// conventions, e.g. for use of CAD packages, that can be added in a future version of this schema. For instance, an entity
    /// IfcMicrostationPreDefinedCurveFont may indicate a 'mapping' of (some of) the pre-defined fonts provided in the
    /// Microstation software environment.
    /// 
    /// HISTORY New entity in IFC2x2.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class IfcDraughtingPreDefinedCurveFont : IfcPreDefinedCurveFont // ENTITY
    {

        public IfcDraughtingPreDefinedCurveFont( string name ) : base(name)
        {
        }
    }
}
