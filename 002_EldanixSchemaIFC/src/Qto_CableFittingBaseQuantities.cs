/*
 * Subclass of Qset whose constructor runs the inherited FillDefinitions step on creation.
 */
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	public class Qto_CableFittingBaseQuantities : Qset
	{
		public Qto_CableFittingBaseQuantities()
        {
            this.FillDefinitions();
        }
	}
}
