using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ArrowheadOnline.Server;
using Microsoft.Win32;
using Tekla.ArrowheadOnline.Client;
using Tenduke.Client.Client;
using Xunit;

// The program uses WinForms, GDI+ and the engine stand-in from one thread; under Mono, test classes run
// side by side crash the test host now and then (GDI+ text measuring through pango is not thread-safe),
// so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tekla.Reviewer.Tests
{
    /// <summary>
    /// Test classes that start the server stand-in and set the client's static settings (server address,
    /// registry key, signed-in user) run one at a time.
    /// </summary>
    [CollectionDefinition(Name)]
    public sealed class OnlineServerCollection
    {
        public const string Name = "Online server";
    }

    /// <summary>
    /// Each test has the server stand-in on a free loopback port, a registry key of its own, no one signed
    /// in, and the containers it composes disposed at its end.
    /// </summary>
    public abstract class OnlineServerTest : IDisposable
    {
        protected readonly string _registryKey = @"Software\Tekla.Reviewer.Tests." + Guid.NewGuid().ToString("N");
        protected readonly List<CompositionContainer> _containers = new List<CompositionContainer>();
        protected OnlineServer _server;

        protected OnlineServerTest()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            ClientSettings.ServerUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _server = new OnlineServer(ClientSettings.ServerUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql"));
            ClientConfiguration.CurrentUserRegistryKey = _registryKey;
            SignOut();
        }

        public virtual void Dispose()
        {
            _containers.ForEach(container => container.Dispose());
            _server?.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(_registryKey, false);
        }

        /// <summary>As at a new start of the program: no one signed in, stored settings kept.</summary>
        protected static void SignOut()
        {
            typeof(User).GetProperty("LoggedInProfile").GetSetMethod(true).Invoke(null, new object[] { null });
        }

        protected void StopServer()
        {
            _server.Dispose();
            _server = null;
        }
    }
}
