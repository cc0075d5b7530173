/*
 * Adapts a scheduled job context plus one business record into the context shape that statutory
 * return and plugin code receive. Every manager property reads through to the wrapped job context
 * on each access rather than keeping its own copy. Every trace method passes the job context's
 * user setting to the logger. The only state held here is the job context reference and the
 * settable Record.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Logging;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	public class StatutoryReturnContext : IStatutoryReturnContext, IPluginContext
	{
		/// <summary>
		/// Set once in the constructor and read by every forwarded property and trace method, so it
		/// must be non-null or those members throw NullReferenceException on first use.
		/// </summary>
		private readonly IScheduledJobContext Context;
		public StatutoryReturnContext(IScheduledJobContext scheduledJobContext, BusinessData record)
		{
			this.Record = record;
			Context = scheduledJobContext;
		}

		public BusinessData Record { get; set; }
		public IBusinessDataManager BusinessDataManager { get { return Context.BusinessDataManager; } }

		public IBusinessMetadataManager MetadataManager { get { return Context.MetadataManager; } }

		public IFileManager FileManager { get { return Context.FileManager; } }

		public ISecurityManager SecurityManager { get { return Context.SecurityManager; } }

		public IUserSetting UserSetting { get { return Context.UserSetting; } }

		public IWorkflowManager WorkflowManager { get { return Context.WorkflowManager; } }

		/// <summary>
		/// The compiler fills memberName, sourceLineNumber and filePath at each call site, so
		/// callers pass only the message; passing them explicitly overrides those values.
		/// </summary>
		public void TraceInfo(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0, [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
		{
			Logger.TraceInfo(message, this.UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceError(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0, [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceError(message, this.UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceError(Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0, [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceError(ex, this.UserSetting, memberName, sourceLineNumber, filePath);
		}

		/// <summary>
		/// Logs only the calling location, with no message text.
		/// </summary>
		public void TraceMethod([System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0, [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
		{
			Logger.TraceMethodCall(this.UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceWarning(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0, [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceWarning(message, this.UserSetting, memberName, sourceLineNumber, filePath);
		}

	}
}
