/*
 * Read-only contract for space program data: eight free-text labels for location, requirements and
 * types, plus one occupant count measure.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SpaceProgramCommon
	{
		#region Attributes
		IfcLabel Location { get;}
		IfcLabel FunctionRequirement { get;}
		IfcLabel SecurityRequirement { get;}
		IfcLabel PrivacyRequirement { get;}
		IfcLabel LightingRequirement { get;}
		IfcLabel FFETypeRequirement { get;}
		IfcLabel EmployeeType { get;}
		/// <summary>
		/// OccupancyType and OccupancyNumber match the Pset_SpaceOccupancyRequirements members by
		/// name and type, so a class implementing both interfaces satisfies each pair with one
		/// public property unless it implements one explicitly.
		/// </summary>
		IfcLabel OccupancyType { get;}
		IfcCountMeasure OccupancyNumber { get;}
		#endregion
	}
}
