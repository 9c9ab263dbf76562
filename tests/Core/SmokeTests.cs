using Tekla;
using Xunit;

namespace Tekla.Reviewer.Tests.Core
{
    public class SmokeTests
    {
        [Fact]
        public void AlphaNumericComparerOrdersNumbersByValue()
        {
            var list = new System.Collections.Generic.List<string> { "a10", "a2", "a1" };
            list.Sort(new AlphaNumericComparer());
            Assert.Equal(new[] { "a1", "a2", "a10" }, list);
        }
    }
}
