using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Eldanix.Schema.IFC
{
    #region IfcSweptDiskSolidPolygonal
    /// <summary>
    /// A subtype of IfcSweptDiskSolid. It is swept taking the radius and an optional inner 
    /// radius is taken as an absolute value along a one-directional way defined by a 
    /// curve. The way defined by the curve (the directrix) needs to be continuous. If the 
    /// inner radius is equal or less than zero, a cylindrical solid is expressed, other a 
    /// tubular (hollow) shape is modeled.
    /// </summary>
    [Serializable]
    [DataContract]
    [DomainSchema(Division.IfcGeometricModelResource)]
    [DisplayName("Swept Disk Solid (Polygonal)")]
    [Version(Platform.IFC2x4)]
    public class IfcSweptDiskSolidPolygonal : IfcSweptDiskSolid
    {
        /// <summary>
        /// Only the directrix and radius are taken; no inner radius can be passed here. This type
        /// adds no state, so any checks on these arguments belong to IfcSweptDiskSolid.
        /// </summary>
        public IfcSweptDiskSolidPolygonal(IfcCurve directrix, IfcPositiveLengthMeasure radius)
            : base(directrix, radius) { }
    }
    #endregion //IfcSweptDiskSolidPolygonal
}
