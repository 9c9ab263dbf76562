/*
 * Declares a quantity set class deriving from Qset that defines no quantities.
 */
namespace Eldanix.Schema.IFC
{
	using System.Runtime;
	using Eldanix.Geometry;
	using Eldanix.Numeric;

	public class Qto_WasteTerminalBaseQuantities : Qset
	{
		public Qto_WasteTerminalBaseQuantities()
		{
			
		}
	}
}
