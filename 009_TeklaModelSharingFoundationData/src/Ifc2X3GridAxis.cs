namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcGridAxis
    /// </summary>
    public class Ifc2X3GridAxis
    {
        private readonly string _axisTag;
        private readonly Ifc2X3GridAxisType _axisType;
        /// <summary>
        /// Geometry is typed as object. The constructor does not enforce Segment3 or Ellipse, so
        /// callers should type-test it and handle anything else.
        /// </summary>
        private readonly object _axisGeometry;

        /// <summary>
        /// Creates an instance of Ifc2X3GridAxis
        /// </summary>
        /// <param name="axisTag">Tag attached to the axis entity. Used to indicate a unique identifier, e.g. 1st system, A axis.</param>
        /// <param name="axisType">Indication of the type of the axis. Possible values are LEFT, RIGHT, and UNKNOWN. Set to LEFT, if the curve extends to the left of the direction given by IfcCurve. Set to RIGHT, if the curve extends to the right of the direction given by IfcCurve. Set to UNKNOWN if the directionality of the axis is unknown.</param>
        /// <param name="axisGeometry">The geometry of the axis. Grid axes are either Segment3 or Ellipse</param>
        public Ifc2X3GridAxis(string axisTag, Ifc2X3GridAxisType axisType, object axisGeometry)
        {
            _axisTag = axisTag;
            _axisType = axisType;
            // The tag, type and geometry are stored as passed. No check ties the axis type to the
            // geometry's actual direction.
            _axisGeometry = axisGeometry;
        }

        /// <summary>Tag attached to the axis entity. Used to indicate a unique identifier, e.g. 1st system, A axis. </summary>
        public string AxisTag
        {
            get { return _axisTag; }
        }

        /// <summary>Indication of the type of the axis. Possible values are LEFT, RIGHT, and UNKNOWN. Set to LEFT, if the curve extends to the left of the direction given by IfcCurve. Set to RIGHT, if the curve extends to the right of the direction given by IfcCurve. Set to UNKNOWN if the directionality of the axis is unknown.</summary> 
        public Ifc2X3GridAxisType AxisType
        {
            get { return _axisType; }
        }

        /// <summary>The geometry of the axis. Grid axes are either Segment3 or Ellipse.</summary> 
        public object AxisGeometry
        {
            get { return _axisGeometry; }
        }
    }
}
