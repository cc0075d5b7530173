using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Logging;

namespace LorvoVia.Foundation.Log
{
	/// <summary>
	/// A class that provides functionality for standard logging to text file.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class FileLog : IFileLog
	{
		/// <summary>
		/// Raised once per info or error entry with the timestamped line; warnings written through
		/// WriteWarning never raise it.
		/// </summary>
		public event EventHandler<LogEventArgs> OnWriteLog;

		#region Private Member Variables

		/// <summary>
		/// Stays empty until CreateLogFile succeeds, and WriteStream and ReadLog treat empty as "no
		/// file", so writes before that are silently dropped.
		/// </summary>
		private string logFile = string.Empty;
		private string _logFolder;
		private string htmlLogFile = string.Empty;
		private bool _htmlLog;

		#endregion Private Member Variables

		#region Public Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public FileLog()
		{
			// Collects HTML fragments in memory for the whole run; nothing reaches the .htm file
			// until ReleaseResources.
			HTMLLog = new StringBuilder();
			RelatedLogFiles = new List<string>();

		}

		/// <summary>
		/// Creates a new log file with a timestamp prefix.
		/// </summary>
		/// <param name="logFolder">Path to the folder where the log file is to be created.</param>
		/// <param name="fileName">Name of the file. Default is 'Log'.</param>
		/// <param name="htmlLog">Decides if a HTML log file is to be created or not. Default is 'false'.</param>
		/// <returns>Returns 'true' if the log file is successfully created, otherwise returns 'false'.</returns>
		public bool CreateLogFile(string logFolder, string fileName = "Log", bool htmlLog = false)
		{
			try
			{
				//Create the folder if it doesn't exist
				if (!Directory.Exists(logFolder))
				{
					Directory.CreateDirectory(logFolder);
				}
                
				_htmlLog = htmlLog;
				_logFolder = logFolder;

				if (htmlLog)
				{
					// The local date-time text has ':', '/' and spaces replaced so it is a legal
					// file name, e.g. "Log_01_02_2024_13_05_09.htm" under a month/day culture;
					// other separators such as '.' are left as they are.
					htmlLogFile = $"{logFolder}\\{fileName}_{(DateTime.Now).ToString().Replace(":", "_").Replace("/", "_").Replace(" ", "_")}.htm";

					//Create an empty file to ensure the file doesn't exists
					StreamWriter htmlWriter = new StreamWriter(File.Open(htmlLogFile, FileMode.CreateNew, FileAccess.Write), Encoding.UTF8);
					htmlWriter.Close();
				}

				//An empty file to ensure the file doesn't exists
				logFile = $"{logFolder}\\{fileName}_{(DateTime.Now).ToString().Replace(":", "_").Replace("/", "_").Replace(" ", "_")}.txt";

				// Creating the empty file is what lets WriteStream run, because WriteStream skips
				// appending when the file does not exist.
				StreamWriter logWriter = new StreamWriter(File.Open(logFile, FileMode.CreateNew, FileAccess.Write), Encoding.UTF8);
				logWriter.Close();

				return true;
			}
			catch (Exception ex)
			{
				// logFile may still hold the previous name, or be empty, when the failure came
				// from the folder or the HTML file.
				Console.WriteLine($"Unable to create or open the log file {logFile}. Check that the path and file is valid and exists.");
				Console.WriteLine(ex.Message);

				// Kept so callers can see why creation failed, since the method returns only
				// false.
				FileCreateException = ex.Message;

				return false;
			}
		}

		/// <summary>
		/// Writes the specific message as an Error message to the log file.
		/// </summary>
		/// <param name="message">The message to be written as an Error message.</param>
		public void WriteError(string message, params object[] args)
		{
			WriteLog(message, true, args);
		}

		/// <summary>
		/// Writes specific log message as an error or informational message.
		/// </summary>
		/// <param name="message">The Message to be written to the log.</param>
		/// <param name="error">Indicates that the message is an error.</param>
		public void WriteLog(string message, bool error, params object[] args)
		{
			try
			{
				// Formatting runs only when args are given, so a message with literal braces and
				// no args is written unchanged; a bad format string is traced through Logger
				// instead of being written.
				if (args.Length > 0) message = string.Format(message, args);
				WriteLog(message, error);
			}
			catch (Exception ex)
			{
				Logging.Logger.TraceError(ex);
			}
		}

		/// <summary>
		/// Writes the specific message as an Informational message to the log file.
		/// </summary>
		/// <param name="message">The message to be written as an Informational message.</param>
		public void WriteLog(string message, params object[] args)
		{
			try
			{
				if (args.Length > 0) message = string.Format(message, args);
				WriteLog(message, false);
			}
			catch (Exception ex)
			{
				Logging.Logger.TraceError(ex);
			}
		}

		/// <summary>
		/// Writes the specific message as an appropriate log message based on the 'error' parameter value.
		/// </summary>
		/// <param name="message">The message to be written to log file.</param>
		/// <param name="error">The value specifying if this is an error or an informational message.</param>
		private void WriteLog(string message, bool error)
		{
			try
			{
				string val;

				if (error)
				{
					val = $"{"ERROR"}\t{message}";
				}
				else
				{
					val = $"{"INFO"}\t{message}";
				}

				// The final line has the form "<local time>:\tERROR\t<message>", and the same text
				// goes to the file, the console, the HTML copy and the event.
				val = $"{DateTime.Now.ToString()}:\t{val}";

				WriteStream(val);


				//Console colors to improve visibility

				if (error)
				{
					//Write in red to reflect errors, define the console foreground color

					if (!DisableConsole)
					{
						// Console colour is process-wide state, so it is reset right after the
						// write to keep it from leaking into other output.
						Console.ForegroundColor = ConsoleColor.Red;

						//Write to the console
						Console.WriteLine(val);

						//Change back to default color
						Console.ResetColor();
					}
				}
				else
				{
					if (!DisableConsole)
						Console.WriteLine(val);
				}

				//If the htmlLog is enabled, store the string to append 
				LogHtml(val, error);

				//Notify any attached event handlers of the log data
				OnWriteLog?.Invoke(this, new LogEventArgs() { Message = val });
			}
			catch (Exception ex)
			{
				Logging.Logger.TraceError(ex);
			}
		}

		/// <summary>
		/// Writes the specific message as an Warning message to the log file.
		/// </summary>
		/// <param name="message">The message to be written as an Warning message.</param>
		public void WriteWarning(string message, params object[] args)
		{

			try
			{
				//Prepare the message to be written to the log file
				if (args.Length > 0) message = string.Format(message, args);

				string val;

				val = $"{"WARNING"}\t{message}";

				val = $"{DateTime.Now.ToString()}:\t{val}";

				//Send the data to be writen to the log file
				WriteStream(val);


				//Console colors to improve visibility

				//Write in yellow to reflect warnings, define the console foreground color
				if (!DisableConsole)
				{


					Console.ForegroundColor = ConsoleColor.Yellow;

					//Write to the console
					Console.WriteLine(val);

					//Change back to default color
					Console.ResetColor();

				}

				// Passes the raw message, not val, so the HTML warning is not stamped twice; it
				// also sets WarningRaised.
				LogHtml(message, false, true);
			}
			catch (Exception ex)
			{
				Logging.Logger.TraceError(ex);
			}
		}

		/// <summary>
		/// Writes the specific message as an exception message to the log file.
		/// </summary>
		/// <param name="ex">The exception message to be written to the log file.</param>
		public void WriteLog(Exception ex)
		{
			try
			{
				// set the console color to red
				if (!DisableConsole)
				{
					// Sets red for the whole exception chain; each nested error write resets the
					// colour, so only the first line relies on this.
					Console.ForegroundColor = ConsoleColor.Red;
				}

				WriteLog(ex.Message, true);
				// StackTrace is null for an exception that was never thrown; WriteStream then
				// skips the file while the console still gets a line.
				WriteLog(ex.StackTrace, true);

				if (ex.InnerException != null)
				{
					// Recurses into the chain, writing each inner exception's message and stack
					// after the outer one.
					WriteLog(ex.InnerException);
				}

				//reset console color
				if (!DisableConsole)
				{
					Console.ResetColor();
				}
			}
			catch (Exception e)
			{
				Logging.Logger.TraceError(e);
			}
		}

		/// <summary>
		/// Releases any resources used by the <see cref="FileLog"/>.
		/// </summary>
		public bool ReleaseResources()
		{
			try
			{
				// The .htm file is written only here, once, with the whole buffer wrapped in html
				// and body tags; calling it twice appends a second document to the same file.
				if (_htmlLog)
				{
					//Write the HTML tags to distinguish the header and footer in the document
					StreamWriter writer = new StreamWriter(File.Open(htmlLogFile, FileMode.Append, FileAccess.Write), Encoding.UTF8);

					//Append the header and footer texts
					writer.WriteLine("<html><head><title>Log File</title></head><body>");
					writer.WriteLine(HTMLLog.ToString());
					writer.WriteLine("</body></html>");

					writer.Flush();
					writer.Close();
				}

				return true;
			}
			catch (Exception e)
			{
				Logging.Logger.TraceError(e);
				return false;
			}
		}

		/// <summary>
		/// This method reads the log file contents and returns it to the caller as string
		/// </summary>
		/// <returns>A "string" value containing the log file contents</returns>
		public string ReadLog()
		{
			// Returns empty both before CreateLogFile and after the file has been removed.
			if (logFile.IsEmpty()) return string.Empty;
			if (!File.Exists(logFile)) return string.Empty;

			return FileHelper.ReadAllText(logFile);
		}

		#endregion Public Methods

		#region Private Methods
		private void LogHtml(string message, bool error, bool warning = false)
		{
			if (error)
			{
				ErrorRaised = true;

				// Setting ErrorRaised here ties it to the HTML path, which every error entry goes
				// through whether or not HTML output is on.
				HTMLLog.Append($"<p><font color='blue'>{DateTime.Now.ToString()}</font><strong>:</strong>\t<font color='red'>[ERROR] {message}</font></p>");
			}
			else
			{
				if (warning)
				{
					WarningRaised = true;

					HTMLLog.Append($"<p><font color='blue'>{DateTime.Now.ToString()}</font><strong>:</strong>\t<font color='orange'>[WARNING] {message}</font></p>");
				}
				else
					HTMLLog.Append($"<p><font color='blue'>{DateTime.Now.ToString()}</font><strong>:</strong>\t<font color='green'>[INFO] {message}</font></p>");
			}
		}
		private void WriteStream(string val)
		{
			// Empty or null lines are dropped without writing, so they never produce a blank line.
			if (logFile.IsEmpty() || val.IsEmpty()) return;
			// The file is never recreated here; if it is deleted after creation, later entries are
			// lost.
			if (!File.Exists(logFile)) return;

			//Write the log file
			using (FileStream fileStream = File.Open(logFile, FileMode.Append, FileAccess.Write))
			{
				using (StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8))
				{
					//Write the specified val to the output stream.
					writer.WriteLine(val);

					writer.Flush();
					writer.Close();
				}
			}
		}

		#endregion Private Methods

		#region Public Properties

		public StringBuilder HTMLLog { get; private set; }

		public bool WarningRaised { get; set; }

		public bool ErrorRaised { get; set; }
		public string LogFolder
		{
			get
			{
				return _logFolder;
			}
		}

		public bool DisableConsole { get; set; }
        public string LogFileName
        {
            get { return logFile;}
        }

		/// <summary>
		/// Shows the Exception that was raised when trying to Create the Log File. This can be used to check why a log file failed to create
		/// </summary>
		public string FileCreateException { get; private set; }

		/// <summary>
		/// Use to hold any other related files (such as answer, updates, related-error logs etc...), that can be included when sending emails, etc...
		/// </summary>
		public List<string> RelatedLogFiles { get; private set; }
		#endregion Public Properties
	}
}
