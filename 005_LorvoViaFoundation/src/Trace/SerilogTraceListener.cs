using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Logging;
using TraceLevel = LorvoVia.Foundation.Enums.TraceLevel;

namespace LorvoVia.Foundation.Trace
{
    /// <summary>
    /// Override Trace Listener to integrate with serilog
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SerilogTraceListener : TextWriterTraceListener
    {
        
        /// <summary>
        /// Logging config
        /// </summary>
        private ILoggingInfo _loggingInfo;

        /// <summary>
        /// Initialize new instance of serilog trace listener
        /// </summary>
        public SerilogTraceListener()
        {
            // Every entry is logged with this one logging info, fixed at Information level;
            // nothing in this class changes it after construction.
            _loggingInfo = new LoggingInfo() { TraceLevel = TraceLevel.Information };
        }


        /// <summary>
        /// Trace data
        /// </summary>
        /// <param name="eventCache">Event cache object</param>
        /// <param name="source">source class</param>
        /// <param name="eventType">Event type</param>
        /// <param name="id">Event id</param>
        /// <param name="data">Event data</param>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // Interpolation turns a null data object into an empty string and otherwise uses its
            // ToString result.
            string stmt = $"{data}";
            // Critical and Error share the error path, Warning has its own, and every other event
            // type, including Verbose, is logged as info.
            switch (eventType)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    Logger.TraceError(stmt, _loggingInfo, source);
                    // A second error entry carries the call stack from the event cache, so each
                    // error or critical event produces two log entries.
                    Logger.TraceError(eventCache.Callstack, _loggingInfo, source);
                    break;

                case TraceEventType.Warning:
                    Logger.TraceWarning(stmt, _loggingInfo, source);
                    break;

                default:
                    Logger.TraceInfo(stmt, _loggingInfo, source);
                    break;
            }
        }

        /// <summary>
        /// Trace event
        /// </summary>
        /// <param name="eventCache">Event cache object</param>
        /// <param name="source">source class</param>
        /// <param name="eventType">Event type</param>
        /// <param name="id">Event id</param>
        /// <param name="message">Message</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // A null message is logged as an empty string.
            string stmt = message ?? ""; 
            switch (eventType)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    Logger.TraceError(stmt, _loggingInfo, source);
                    Logger.TraceError(eventCache.Callstack, _loggingInfo, source);
                    break;

                case TraceEventType.Warning:
                    Logger.TraceWarning(stmt, _loggingInfo, source);
                    break;

                default:
                    Logger.TraceInfo(stmt, _loggingInfo, source);
                    break;
            }
        }

        /// <summary>
        /// Trace event
        /// </summary>
        /// <param name="eventCache">Event cache object</param>
        /// <param name="source">source class</param>
        /// <param name="eventType">Event type</param>
        /// <param name="id">Event id</param>
        /// <param name="format">Formatted message</param>
        /// <param name="args">Format parameter</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // Placeholders are filled from args before the level is chosen; a placeholder index
            // past the end of args throws FormatException here.
            string stmt = string.Format(format, args) ?? ""; 
            switch (eventType)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    Logger.TraceError(stmt, _loggingInfo, source);
                    Logger.TraceError(eventCache.Callstack, _loggingInfo, source);
                    break;

                case TraceEventType.Warning:
                    Logger.TraceWarning(stmt, _loggingInfo, source);
                    break;

                default:
                    Logger.TraceInfo(stmt, _loggingInfo, source);
                    break;
            }
        }

        /// <summary>
        /// Write line
        /// </summary>
        /// <param name="message">Message</param>
        public override void WriteLine(string message)
        {
            // Writes without a category are always tagged with the fixed source "mysql".
            Logger.TraceInfo(message, _loggingInfo, "mysql");
        }
        /// <summary>
        /// Write line
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="category">Category</param>
        public override void WriteLine(string message, string category)
        {
            // The category is passed through as the log source.
            Logger.TraceInfo(message, _loggingInfo, category);
        }

        /// <summary>
        /// Write
        /// </summary>
        /// <param name="message">Message</param>
        public override void Write(string message)
        {
            Logger.TraceInfo(message, _loggingInfo, "mysql");
        }

        /// <summary>
        /// Write
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="category">Category</param>
        public override void Write(string message, string category)
        {
            Logger.TraceInfo(message, _loggingInfo, category);
        }


        /// <summary>
        /// Fail
        /// </summary>
        /// <param name="message">Message</param>
        public override void Fail(string message)
        {
            Logger.TraceError(message, _loggingInfo, "mysql");
        }
        /// <summary>
        /// Fail
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="detailMessage">Detail message</param>
        public override void Fail(string message, string detailMessage)
        {
            // Message and detail are joined with a full stop and space, so "Timeout" and "retry"
            // become "Timeout. retry".
            Logger.TraceError(message + ". " + detailMessage, _loggingInfo, "mysql");
        }

    }
}
