/*
 * Tests of how the Tekla.WPF composition attributes turn methods of an exported part into MEF
 * exports. Host's imports gather startup methods, shutdown methods and system components from a
 * container built over Part. Part is exported as a system component and marks its methods with
 * startup, shutdown and command-handler attributes. The first test shows the startup and shutdown
 * delegates act on the same Part instance that the container hands out as a component. The second
 * shows each handler is exported under its command name and typed by its parameter.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Tekla.WPF;
using Tekla.WPF.Composition;
using Xunit;

namespace Tekla.Reviewer.Tests.TeklaWPF
{
    public class CompositionTests
    {
        // Imports as the program's App declares them.
        public class Host
        {
            [ImportStartupMethods] public IEnumerable<StartupMethod> StartupMethods { get; set; }
            [ImportShutdownMethods] public IEnumerable<ShutdownMethod> ShutdownMethods { get; set; }
            [ImportSystemComponents] public IEnumerable<object> SystemComponents { get; set; }
        }

        /// <summary>
        /// Both tests find the Part instance through this contract and the object type.
        /// </summary>
        [Export(ImportSystemComponentsAttribute.ContractName, typeof(object))]
        public class Part
        {
            public readonly List<string> Calls = new List<string>();
            [StartupMethod] public void Start() { Calls.Add("start"); }
            [ShutdownMethod] public void Stop() { Calls.Add("stop"); }
            /// <summary>
            /// Open gives a parameter type, so it is exported as CommandHandler&lt;string&gt;.
            /// Close gives none, so it is exported as plain CommandHandler.
            /// </summary>
            [CommandHandler("Open", typeof(string))] public void Open(object sender, ExecutingEventArgs<string> e) { Calls.Add("open " + e.Parameter); }
            [CommandHandler("Close")] public void Close(object sender, ExecutingEventArgs e) { Calls.Add("close"); }
        }

        [Fact]
        public void StartupAndShutdownMethodsAreFoundAndInvokedOnTheSharedPart()
        {
            using (var container = new CompositionContainer(new TypeCatalog(typeof(Part))))
            {
                var host = new Host();
                container.ComposeParts(host);
                // Single also checks that the catalog yields exactly one component.
                var part = (Part)host.SystemComponents.Single();

                foreach (var startup in host.StartupMethods) startup();
                Assert.Equal(new[] { "start" }, part.Calls);
                foreach (var shutdown in host.ShutdownMethods) shutdown();
                Assert.Equal(new[] { "start", "stop" }, part.Calls);
            }
        }

        [Fact]
        public void CommandHandlersAreExportedUnderTheirNameAndParameterType()
        {
            using (var container = new CompositionContainer(new TypeCatalog(typeof(Part))))
            {
                container.GetExportedValue<CommandHandler<string>>("Open")(null, new ExecutingEventArgs<string> { Parameter = "a.ifc" });
                container.GetExportedValue<CommandHandler>("Close")(null, new ExecutingEventArgs());

                // A handler that declares a parameter type is not also exported as the untyped
                // CommandHandler under its name.
                Assert.Empty(container.GetExportedValues<CommandHandler>("Open"));
                // Fetching the part after the calls shows that both handlers ran on the
                // container's shared instance.
                var part = (Part)container.GetExportedValues<object>(ImportSystemComponentsAttribute.ContractName).Single();
                Assert.Equal(new[] { "open a.ifc", "close" }, part.Calls);
            }
        }
    }
}
