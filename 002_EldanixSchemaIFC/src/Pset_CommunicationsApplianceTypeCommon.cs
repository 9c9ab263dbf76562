/*
 * Subclass of Pset whose constructor runs the inherited FillDefinitions step on creation.
 */
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	public class Pset_CommunicationsApplianceTypeCommon : Pset
	{
		public Pset_CommunicationsApplianceTypeCommon()
        {
            this.FillDefinitions();
        }
	}
}
