namespace Tekla.WPF.Commands
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Keeps event handlers through weak references, so a command does not keep its listeners alive.
	/// </summary>
	internal static class CommandManagerHelper
	{
		/// <summary>
		/// Adds the handler, creating the list with the given capacity on first use.
		/// </summary>
		internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler, int defaultListSize)
		{
			if (handlers == null)
			{
				handlers = defaultListSize > 0 ? new List<WeakReference>(defaultListSize) : new List<WeakReference>();
			}

			handlers.Add(new WeakReference(handler));
		}

		/// <summary>
		/// Removes the handler and every handler that has been collected.
		/// </summary>
		internal static void RemoveWeakReferenceHandler(List<WeakReference> handlers, EventHandler handler)
		{
			if (handlers != null)
			{
				handlers.RemoveAll(reference => !(reference.Target is EventHandler existing) || existing == handler);
			}
		}

		/// <summary>
		/// Calls the live handlers with a null sender and drops the collected ones.
		/// </summary>
		internal static void CallWeakReferenceHandlers(List<WeakReference> handlers)
		{
			if (handlers == null)
			{
				return;
			}

			var callees = new List<EventHandler>(handlers.Count);

			for (int i = handlers.Count - 1; i >= 0; i--)
			{
				if (handlers[i].Target is EventHandler handler)
				{
					callees.Add(handler);
				}
				else
				{
					handlers.RemoveAt(i);
				}
			}

			for (int i = callees.Count - 1; i >= 0; i--)
			{
				callees[i](null, EventArgs.Empty);
			}
		}
	}
}
