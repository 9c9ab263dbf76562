/*
 * Combinable material bits, each member a single bit, e.g. Concrete | Steel is 0x10100; None 0
 * means no material.
 */
using System;

namespace Eldanix.Schema.IFC
{
		[Flags]
		public enum MaterialCategory
		{
			None = 0x0,
			Dirt = 0x1,
			Grass = 0x2,
			/// <summary>
			/// Asphalt takes 0x8, leaving 0x4 unassigned between it and Grass.
			/// </summary>
			Asphalt = 0x8,
			Concrete = 0x100,
			Glass = 0x200,
			Brick = 0x400,
			Block = 0x800,
			Steel = 0x10000,
			Copper = 0x20000,
			Aluminum = 0x40000,
			StainlessSteel = 0x80000,
			Hardwood = 0x100000,
			Vinyl = 0x200000,
			MineralFiber = 0x400000,
			Porcelain = 0x800000,
			Wood = 0x1000000,
			Gypsum = 0x2000000,
			PVC = 0x4000000,
			Fiberglass = 0x8000000
		}
}
