/*
 * Bit flags for length display; Components | Decimals gives 0x3, and Default 0 sets none.
 */
using System;

namespace Eldanix.Schema.IFC
{
   [Flags]
   public enum LengthFormat
   {
      Default = 0x0,
      Components = 0x1,
      Decimals = 0x2,
      Fractions = 0x4
   }
}
