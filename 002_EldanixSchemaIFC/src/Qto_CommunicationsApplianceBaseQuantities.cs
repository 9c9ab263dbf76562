/*
 * Subclass of Qset whose constructor runs the inherited FillDefinitions step whenever
 * instantiated.
 */
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	public class Qto_CommunicationsApplianceBaseQuantities : Qset
	{
		public Qto_CommunicationsApplianceBaseQuantities()
        {
            this.FillDefinitions();
        }
	}
}
