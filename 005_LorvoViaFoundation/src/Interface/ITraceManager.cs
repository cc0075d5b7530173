using System;
using System.Runtime.CompilerServices;

namespace LorvoVia.Foundation.Interface
{
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Interface for the Trace Manager.
    /// </summary>
    public interface ITraceManager
    {
        #region Methods

        /// <summary>
        /// Traces an error in the trace manager at Error level.
        /// </summary>
        /// <param name="message">Error message.</param>
        void TraceError(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Traces an error and the related exception detail in the trace manager at Error level.
        /// </summary>
        /// <param name="ex">Exception to be logged.</param>
        void TraceError(Exception ex, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Traces informational message about the execution.
        /// </summary>
        /// <param name="message">Message to be logged.</param>
        void TraceInfo(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Traces informational message about the execution.
        /// </summary>
        /// <param name="message">Message to be logged.</param>
        /// <param name="userLogLevel">Related log level of event User selected.</param>
        void TraceInfo(string message, LorvoVia.Foundation.Enums.TraceLevel userLogLevel,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Traces a warning in the trace manager.
        /// </summary>
        /// <param name="message">Warning message.</param>
        void TraceWarning(string message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Appends the logged trace from another trace manager.
        /// </summary>
        /// <param name="existingTrace">Trace string as obtained by calling GetTrace method of an existing Trace Manager.</param>
        void AppendTrace(string existingTrace);

        /// <summary>
        /// Appends an empty line. Useful for ending section of trace.
        /// </summary>
        void AppendLine();

        /// <summary>
        /// Gets the trace as a single string.
        /// </summary>
        /// <returns>Trace as a string.</returns>
        string GetTrace();

        /// <summary>
        /// Resets the execution trace. This method can be called in occasion where the execution context is changing.
        /// Recommended scenario are after the trace has been saved in the log, and a new trace session beginning with
        /// the option to resume the execution.
        /// </summary>
        void ResetTrace();

        #endregion Methods
    }
}
