using Xunit;

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// The tests that host the add-in: its settings, session and Globals are statics of the process,
    /// so they run one at a time, after the other tests.
    /// </summary>
    [CollectionDefinition("AddIn", DisableParallelization = true)]
    public class SignInCollection
    {
    }
}
