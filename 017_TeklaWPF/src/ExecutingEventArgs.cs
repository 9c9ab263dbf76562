/*
 * Event data with a Cancelled flag that handlers can set.
 */
using System;

namespace Tekla.WPF
{
	public class ExecutingEventArgs : EventArgs
	{
		public bool Cancelled { get; set; }
	}
}
