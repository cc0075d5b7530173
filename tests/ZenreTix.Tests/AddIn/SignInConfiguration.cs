using System.Reflection;
using System.Web;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("ZenreTix.Tests.AddIn.SignInConfiguration", "ZenreTix.Tests")]

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// The xunit framework of this assembly, which first keeps appSettings readable. Mono's
    /// System.Web, the first time the process uses it (HttpUtility, in tests and in the SDK), swaps
    /// the configuration system for its web one, which does not read this assembly's app.config:
    /// appSettings (Encryption.Key for the add-in's secret, ServiceProxy, Logger, JwtSecret) would
    /// read as empty from then on. Marking System.Web's configuration as set up before any test runs
    /// leaves the client configuration in place.
    /// </summary>
    public class SignInConfiguration : XunitTestFramework
    {
        public SignInConfiguration(IMessageSink messageSink) : base(messageSink)
        {
            var web = typeof(HttpUtility).Assembly;
            var setUp = web.GetType("System.Web.Configuration.WebConfigurationManager")?.GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
            var settings = web.GetType("System.Web.Configuration.Web20DefaultConfig")?.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static);
            setUp?.SetValue(null, settings?.Invoke(null, null));
        }
    }
}
