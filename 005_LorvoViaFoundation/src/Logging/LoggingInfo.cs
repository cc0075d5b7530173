using LorvoVia.Foundation.Enums;

namespace LorvoVia.Foundation.Logging
{
    /// <summary>
    /// Standard data structure for log tracing
    /// </summary>
    public class LoggingInfo : ILoggingInfo
    {
        /// <summary>
        /// Per-call level checked against each Trace method's threshold; Off disables only the
        /// per-call branch, and the global level can still let the entry through.
        /// </summary>
        public TraceLevel TraceLevel { get; set; }
        public string TenantName { get; set; }
        public string UserFullName { get; set; }
    }
}
