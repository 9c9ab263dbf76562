#region Imports

using System;
using System.Collections.Generic;
using System.Threading;

using Tenduke.Diagnostics;
using Tenduke.ServerInterface.Command;

using Tekla.ArrowheadOnline.Client.Commands;

#endregion

namespace Tekla.ArrowheadOnline.Client
{
	/**
	 * Sends report entries to the server in the background, in the order they were queued.
	 */
	public static class Reporting
	{
		#region Fields

		private static readonly Queue<AbstractReportEntry> _entries = new Queue<AbstractReportEntry>();

		private static bool _sending = false;

		#endregion

		#region Methods

		/**
		 * Queue an entry and start sending the queue unless that is under way. While the server cannot be
		 * reached the entries wait, and sending starts again with the next entry queued.
		 */
		public static void QueueReportEntry(AbstractReportEntry reportEntry)
		{
			lock (_entries)
			{
				_entries.Enqueue(reportEntry);
				if (_sending)
				{
					return;
				}
				_sending = true;
			}
			ThreadPool.QueueUserWorkItem(state => SendQueue());
		}

		/**
		 * Send the queued entries one by one; an entry the server answered is done with.
		 */
		private static void SendQueue()
		{
			while (true)
			{
				AbstractReportEntry entry;
				lock (_entries)
				{
					if (_entries.Count == 0)
					{
						_sending = false;
						return;
					}
					entry = _entries.Peek();
				}
				try
				{
					new ServerCommands().ExecuteCommand(new SubmitReportEntry(entry));
				}
				catch (Exception)
				{
					lock (_entries)
					{
						_sending = false;
						return;
					}
				}
				lock (_entries)
				{
					_entries.Dequeue();
				}
			}
		}

		#endregion
	}
}
