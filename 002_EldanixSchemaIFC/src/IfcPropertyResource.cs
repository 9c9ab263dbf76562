/*
 * Declares three property set classes for distribution systems, each deriving from Pset and having
 * only a parameterless constructor that calls the base.
 */
using Eldanix.Geometry;
using Eldanix.Schema.OpenBIM;

namespace Eldanix.Schema.IFC
{
	public	class Pset_DistributionSystemCommon : Pset
	{
		public Pset_DistributionSystemCommon() : base()
		{
		}
	}

	public	class Pset_DistributionSystemTypeElectrical : Pset
	{
		public Pset_DistributionSystemTypeElectrical() : base()
		{
		}
	}

	public	class Pset_DistributionSystemTypeVentilation : Pset
	{
		public Pset_DistributionSystemTypeVentilation() : base()
		{
		}
	}
}
