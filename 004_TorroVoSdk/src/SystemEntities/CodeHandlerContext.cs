/*
 * Gives code handlers access to the platform through one IPlatformManager passed in at
 * construction. Every manager property reads through to that instance on each access, so it
 * reflects whatever the platform manager returns at that moment and the context caches nothing.
 * Transaction calls and the writer-node switch are forwarded the same way. The trace methods send
 * entries to the shared logger, tagged with the current user setting and the caller's location.
 */
using TorroVo.Sdk.Interface;
using System;
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Description of ICodeHandlerContext.
    /// </summary>
    public class CodeHandlerContext : ICodeHandlerContext
    {
        #region Construction and Initialization
        /// <summary>
        /// Set once by the constructor and never replaced; a null value makes every member throw on
        /// use.
        /// </summary>
        private readonly IPlatformManager PlatformManager;
        public CodeHandlerContext(IPlatformManager platformManager)
        {
            PlatformManager = platformManager;
        }
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        public IBusinessDataManager BusinessDataManager
        {
            get { return PlatformManager.BusinessDataManager; }
        }
        public IBusinessMetadataManager MetadataManager
        {
            get { return PlatformManager.MetadataManager; }
        }
        public IFileManager FileManager
        {
            get { return PlatformManager.FileManager; }
        }
        public ISecurityManager SecurityManager
        {
            get { return PlatformManager.SecurityManager; }
        }
        public IUserSetting UserSetting
        {
            get { return PlatformManager.UserSetting; }
        }
        public IPrintManager PrintManager
        {
            get { return PlatformManager.PrintManager; }
        }
        public IPortalUserContext PortalUserContext
        {
            get { return PlatformManager.PortalUserContext; }
        }

        public IPortalManager PortalManager
        {
            get { return PlatformManager.PortalManager; }
        }

        public IFormsMetadataManager FormsMetadataManager
        {
            get { return PlatformManager.FormsMetadataManager; }
        }
        /// <summary>
        /// Read live from the platform manager, so it follows the state changed by the forwarded
        /// transaction calls.
        /// </summary>
        public bool InTransaction => PlatformManager.InTransaction;

        public IWorkflowManager WorkflowManager => PlatformManager.WorkflowManager;

        /// <summary>
        /// Starts the transaction on the platform manager; this context keeps no transaction state
        /// of its own.
        /// </summary>
        public void BeginTransaction()
        {
            PlatformManager.BeginTransaction();
        }

        public void CommitTransaction()
        {
            PlatformManager.CommitCacheTransaction();
        }

        public void RollbackTransaction()
        {
            PlatformManager.RollbackCacheTransaction();       
        }

        /// <summary>
        /// Sets a flag on the platform manager's DbContext, not on this context, so the setting
        /// stays in effect for everything sharing that DbContext until it is set again.
        /// </summary>
        public void ForceWriterNode(bool forceWriterNode)
        {
            PlatformManager.DbContext.ForceWriterNode = forceWriterNode;
        }

		/// <summary>
		/// The Caller attributes make the compiler fill in the calling member, line and file at
		/// each call site, so callers pass only the message; passing those arguments explicitly
		/// overrides them.
		/// </summary>
		public void TraceInfo(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceInfo(message, UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceError(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceError(message, UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceError(Exception ex, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceError(ex, UserSetting, memberName, sourceLineNumber, filePath);
		}

		/// <summary>
		/// Logs a method-call entry with no message, using only the caller location and the user
		/// setting.
		/// </summary>
		public void TraceMethod([CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceMethodCall(UserSetting, memberName, sourceLineNumber, filePath);
		}

		public void TraceWarning(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
		{
			LorvoVia.Foundation.Logging.Logger.TraceWarning(message, UserSetting, memberName, sourceLineNumber, filePath);
		}
		#endregion
	}
}
