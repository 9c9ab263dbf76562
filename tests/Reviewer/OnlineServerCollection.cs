using Xunit;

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
}
