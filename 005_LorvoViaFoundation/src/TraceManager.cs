/*
 * Collects an execution trace in one StringBuilder that every method writes to or reads from.
 * Errors, info and warnings pass through the AppendError and AppendInfo builder extensions along
 * with the current MessageOnly flag, so changing the flag affects only entries written after the
 * change. A warning is an info entry whose text starts with "WARNING:" and a tab. GetTrace returns
 * everything written since construction or the last ResetTrace.
 */
namespace LorvoVia.Foundation
{
	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Extensions;
	using LorvoVia.Foundation.Interface;
	using System;
	using System.Runtime.CompilerServices;
	using System.Text;

	/// <summary>
	/// Execution trace held in memory, one line per entry, written through the StringBuilder trace
	/// extensions.
	/// </summary>
	public class TraceManager : ITraceManager
	{
		private readonly StringBuilder trace = new StringBuilder();

		/// <summary>
		/// Leaves out the timestamp and level columns of each line.
		/// </summary>
		public bool MessageOnly { get; set; }

		public void TraceError(string message, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			this.trace.AppendError(message, this.MessageOnly);
		}

		public void TraceError(Exception ex, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			this.trace.AppendError(ex, this.MessageOnly);
		}

		public void TraceInfo(string message, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			this.trace.AppendInfo(message, this.MessageOnly);
		}

		/// <summary>
		/// Traces the message unless the user's level is Off.
		/// </summary>
		public void TraceInfo(string message, TraceLevel userLogLevel, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			// Any level other than Off records the message; the level is not compared in any other
			// way.
			if (userLogLevel != TraceLevel.Off)
			{
				this.trace.AppendInfo(message, this.MessageOnly);
			}
		}

		public void TraceWarning(string message, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			this.trace.AppendInfo("WARNING:\t" + message, this.MessageOnly);
		}

		/// <summary>
		/// Adds the text exactly as given, such as a trace taken from another instance's GetTrace,
		/// without the timestamp or level columns that the entry methods may add.
		/// </summary>
		public void AppendTrace(string existingTrace)
		{
			this.trace.Append(existingTrace);
		}

		public void AppendLine()
		{
			this.trace.AppendLine();
		}

		public string GetTrace()
		{
			return this.trace.ToString();
		}

		public void ResetTrace()
		{
			this.trace.Clear();
		}
	}
}
