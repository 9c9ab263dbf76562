/*
 * Library categories from General = 1 to Electrical = 16, counted up implicitly; 0 has no name.
 */
namespace Eldanix.Schema.IFC
{
		public enum LibraryCategory
		{
			General = 1,
			/// <summary>
			/// Site and every later member have no explicit value, so inserting a member shifts
			/// each number after it.
			/// </summary>
			Site,
			Concrete,
			Masonry,
			Metals,
			WoodPlastic,
			Thermal,
			DoorWindow,
			Finishes,
			Specialties,
			Equipment,
			Furnishings,
			Special,
			Conveying,
			Mechanical,
			Electrical,
		}
}
