using LorvoVia.Foundation.Enums;
namespace LorvoVia.Foundation.Logging
{
    /// <summary>
    /// Interface for loggin informaton.
    /// </summary>
    public interface ILoggingInfo
    {
        /// <summary>
        /// Gets the trace level
        /// </summary>
        TraceLevel TraceLevel { get; set; }

        /// <summary>
        /// Gets the name of the tenant
        /// </summary>
        string TenantName { get; }

        /// <summary>
        /// Gets the use full name
        /// </summary>
        string UserFullName { get; }
    }
}
