/*
 * Tests of ApplicationCommand<string> used through the ICommand interface. CanExecute stays false
 * until an Executing handler is attached. Execute raises Begin, then the handlers, then End, and
 * an exception thrown by a handler does not stop End or reach the caller. A parameter of another
 * type runs nothing, and null reaches handlers as the string default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.WPF;
using Xunit;

namespace Tekla.Reviewer.Tests.TeklaWPF
{
    public class CommandTests
    {
        class OpenCommand : ApplicationCommand<string> { }

        [Fact]
        public void ExecuteRaisesBeginHandlersEndAndSwallowsHandlerErrors()
        {
            var command = new OpenCommand();
            var log = new List<string>();
            command.Begin += (s, e) => log.Add("begin");
            command.End += (s, e) => log.Add("end");
            Assert.False(((ICommand)command).CanExecute("x"));

            command.Executing += (s, e) => { log.Add("run " + e.Parameter); throw new InvalidOperationException(); };
            Assert.True(((ICommand)command).CanExecute("x"));
            ((ICommand)command).Execute("a.ifc");
            Assert.Equal(new[] { "begin", "run a.ifc", "end" }, log);
        }

        [Fact]
        public void ParameterOfAnotherTypeRunsNothingAndNullBecomesDefault()
        {
            var command = new OpenCommand();
            var log = new List<string>();
            command.Begin += (s, e) => log.Add("begin");
            command.Executing += (s, e) => log.Add("run " + (e.Parameter ?? "null"));

            ((ICommand)command).Execute(42);
            // 42 is an int, not a string, so not even Begin is raised.
            Assert.Empty(log);
            ((ICommand)command).Execute(null);
            Assert.Equal(new[] { "begin", "run null" }, log);
        }
    }
}
