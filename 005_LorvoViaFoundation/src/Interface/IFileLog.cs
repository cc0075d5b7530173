namespace LorvoVia.Foundation.Interface
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Date : 15 Nov 2019 Interface for Log Writer
    /// </summary>
    public interface IFileLog
    {
        /// <summary>
        /// Write a message in the log file.
        /// </summary>
        /// <param name="message">Message to be written.</param>
        /// <param name="args">Arguments with which the message to be formatted before writing.</param>
        void WriteLog(string message, params object[] args);

        /// <summary>
        /// Write a message in the log file.
        /// </summary>
        /// <param name="message">Message to be written.</param>
        /// <param name="error">Flag to indicate error.</param>
        /// <param name="args">Arguments with which the message to be formatted before writing.</param>
        void WriteLog(string message, bool error, params object[] args);

        /// <summary>
        /// Log the exception message
        /// </summary>
        /// <param name="ex">Exception object</param>
        void WriteLog(Exception ex);

        /// <summary>
        /// Write an error to the log file.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="args">Arguments with which the message to be formatted before writing.</param>
        void WriteError(string message, params object[] args);

        /// <summary>
        /// Write a warning to the log file.
        /// </summary>
        /// <param name="message">Warning message.</param>
        /// <param name="args">Arguments with which the message to be formatted before writing.</param>
        void WriteWarning(string message, params object[] args);

        /// <summary>
        /// Gets the content of the Log File as a string.
        /// </summary>
        /// <returns>Content of the log file.</returns>
        string ReadLog();

        /// <summary>
        /// Log built in a string builder object, in Html format.
        /// </summary>
        StringBuilder HTMLLog { get; }

        /// <summary>
        /// Gets value indicating if an error(s) have been raised during process.
        /// </summary>
        bool ErrorRaised { get; }

        /// <summary>
        /// Gets the current log directory.
        /// </summary>
        string LogFolder { get; }

        /// <summary>
        /// Date:15 Nov 2019 Contains other log files,  to be logged along at the end of the execution.
        /// </summary>
        List<string> RelatedLogFiles { get; }
    }
}
