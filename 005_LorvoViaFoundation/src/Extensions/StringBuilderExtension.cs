namespace LorvoVia.Foundation.Extensions
{
	using System;
	using System.Text;

	/// <summary>
	/// StringBuilder extension class.
	/// </summary>
	public static class StringBuilderExtension
	{
		/// <summary>
		/// Appends an info level message.
		/// </summary>
		/// <param name="trace"></param>
		/// <param name="message"></param>
		/// <param name="messageOnly"></param>
		public static void AppendInfo(this StringBuilder trace, string message, bool messageOnly = false)
		{
			WriteLog(trace, message, false, messageOnly);
		}

		/// <summary>
		/// Appends an error level message.
		/// </summary>
		/// <param name="trace"></param>
		/// <param name="message"></param>
		/// <param name="messageOnly"></param>
		public static void AppendError(this StringBuilder trace, string message, bool messageOnly = false)
		{
			WriteLog(trace, message, true, messageOnly);
		}

		/// <summary>
		/// Appends the <see cref="Exception" /> in error level.
		/// </summary>
		/// <param name="trace"></param>
		/// <param name="ex"></param>
		/// <param name="messageOnly"></param>
		public static void AppendError(this StringBuilder trace, Exception ex, bool messageOnly = false)
		{
			// Inner exceptions are appended recursively, outermost first, one line each. Only
			// messages are written, not stack traces.
			WriteLog(trace, ex.Message, true, messageOnly);
			if (ex.InnerException != null)
			{
				AppendError(trace, ex.InnerException, messageOnly);
			}
		}

		private static void WriteLog(StringBuilder trace, string message, bool error, bool messageOnly)
		{
			// The full form is the current-culture timestamp, level and message, separated by
			// tabs. messageOnly drops the timestamp. Errors keep an "ERROR:" prefix and info lines
			// are bare.
			if (messageOnly)
			{
				if (error)
				{
					trace.AppendLine(string.Format("ERROR:\t{0}", message));
				}
				else
				{
					trace.AppendLine(message);
				}
			}
			else
				trace.AppendLine(string.Format("{0}:\t{1}\t{2}", DateTime.Now.ToString(), error ? "ERROR" : "INFO", message));
		}
	}
}
