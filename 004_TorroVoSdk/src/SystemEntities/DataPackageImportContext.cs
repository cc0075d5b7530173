/*
 * The context passed to data package import code. It wraps a settable IPlatformManager and exposes
 * that manager's services and user setting through read-through properties, so replacing
 * PlatformManager changes what every property returns from then on. The constructor does not set
 * DataItems, so it stays null until the importer assigns it. Tracing goes to the shared logger
 * with the current user setting and the caller's member, line and file.
 */
using TorroVo.Sdk.Interface;
using System;
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.SystemEntities
{
  
    /// <summary>
    /// Description of DataPackageImportContext.
    /// </summary>
    public class DataPackageImportContext : IDataPackageImportContext
    {
        #region Construction and Initialization
        public DataPackageImportContext(IPlatformManager platformManager)
        {
            PlatformManager = platformManager;
        }
        #endregion

        #region Protected Methods
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        /// <summary>
        /// Has a public setter, so the manager can be swapped after construction. A null value
        /// makes every manager property and every trace call throw, because tracing reads
        /// UserSetting through it.
        /// </summary>
        public IPlatformManager PlatformManager { get; set; }
		/// <summary>
		/// Holds the records being imported; this class never reads or writes it itself.
		/// </summary>
		public EntityDataCollection DataItems { get; set; }
		#endregion

		#region Interface Implementation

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

        public IWorkflowManager WorkflowManager
        {
            get { return PlatformManager.WorkflowManager; }
        }

        public IFormsMetadataManager FormsMetadataManager
        {
            get { return PlatformManager.FormsMetadataManager; }
        }
		/// <summary>
		/// The compiler fills the Caller attributes at each call site, so log entries point at the
		/// import code rather than at this class.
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
		/// Records only that the calling member ran, with no message.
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
