// Starts the online server stand-in: mono ArrowheadOnline.Server.exe [listen-url]; Ctrl+C stops it.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace ArrowheadOnline.Server
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			string listenUrl = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ListenUrl"];
			var stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			using (new OnlineServer(listenUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql")))
			{
				Console.WriteLine("Online server stand-in listening on {0}; Ctrl+C stops it.", listenUrl);
				stop.WaitOne();
			}
		}
	}
}
