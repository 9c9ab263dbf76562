/*
 * Read-only contract for preformed tank types: enumerated pattern and end shape, plus first and
 * second curvature radii as positive lengths.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TankTypePreformed
	{
		#region Attributes
		PEnum_TankPatternType PatternType { get;}
		PEnum_EndShapeType EndShapeType { get;}
		IfcPositiveLengthMeasure FirstCurvatureRadius { get;}
		IfcPositiveLengthMeasure SecondCurvatureRadius { get;}
		#endregion
	}
}
