/*
 * Bit flags for layer state; Hidden | Frozen gives 0x3, and Default 0 means no flag is set.
 */
using System;

namespace Eldanix.Schema.IFC
{
		[Flags]
		public enum LayerFlags
		{
			Default = 0x0,
			Hidden = 0x1,
			Frozen = 0x2,
			Blocked = 0x4
		}
}
