/*
 * Subclass of Pset whose constructor runs the inherited FillDefinitions step on creation.
 */
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	public class Pset_CommunicationsAppliancePHistory : Pset
	{
		public Pset_CommunicationsAppliancePHistory()
        {
            this.FillDefinitions();
        }
	}
}
