/*
 * Holds one fixed GUID as a read-only static field for assembly-internal use.
 */
using System;

namespace Tekla.WPF.Shell
{
	internal static class Guids
	{
		internal static readonly Guid LocalThumbnailCache = new Guid("{50EF4544-AC9F-4A8E-B21B-8A26180DB13F}");
	}
}
