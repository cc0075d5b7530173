/*
 * Gives a mail-merge handler access to the platform's managers, a settable Request and logging.
 * Each manager property reads through the IPlatformManager passed to the constructor on every
 * access, so it returns whatever that manager exposes at that moment. Each trace method sends the
 * current UserSetting along with the caller's member name, line and file. The compiler fills these
 * in at the call site when the caller leaves them out.
 */
using System;

using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;

using LorvoVia.Foundation.Logging;

using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    public class MailMergePluginContext: IMailMergeHandlerContext
    {
        /// <summary>
        /// A null argument is stored as it is, and the first manager property read or trace call
        /// then throws NullReferenceException.
        /// </summary>
        private readonly IPlatformManager PlatformManager;

        public MailMergePluginContext(IPlatformManager platformManager)
        {
            PlatformManager = platformManager;
        }

        #region Platform Manager Properties
        public IBusinessDataManager BusinessDataManager { get { return PlatformManager.BusinessDataManager; } }

        public IBusinessMetadataManager MetadataManager { get { return PlatformManager.MetadataManager; } }

        public IFileManager FileManager { get { return PlatformManager.FileManager; } }

        public ISecurityManager SecurityManager { get { return PlatformManager.SecurityManager; } }

        public IUserSetting UserSetting { get { return PlatformManager.UserSetting; } }

        public IPrintManager PrintManager { get { return PlatformManager.PrintManager; } }

        public IWorkflowManager WorkflowManager { get { return PlatformManager.WorkflowManager; } }
        #endregion Platform Manager Properties

        /// <summary>
        /// Gets or sets the MailMerge request message object used to exchange messages between this Plugin Context and the MailMerge Service.
        /// </summary>
        public MailMergeRequest Request { get; set; }

        #region Logger Events ****************************************************************************
        public void TraceInfo(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0,
            [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
        {
            // The caller-info values are passed on unchanged, so the log names the handler method
            // that called TraceInfo, not this wrapper.
            Logger.TraceInfo(message, UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceError(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0,
            [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
        {
            Logger.TraceError(message, UserSetting, memberName, sourceLineNumber, filePath);
        }

        /// <summary>
        /// This overload logs an exception instead of a text message; passing a string picks the
        /// overload above.
        /// </summary>
        public void TraceError(Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0,
            [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
        {
            Logger.TraceError(ex, UserSetting, memberName, sourceLineNumber, filePath);
        }

        /// <summary>
        /// Logs only the call site. A bare TraceMethod() inside a method named Execute records
        /// "Execute" with its line and file.
        /// </summary>
        public void TraceMethod([System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0,
            [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
        {
            // Like the other trace methods, this reads UserSetting through PlatformManager each
            // time, so it reflects that manager's current setting.
            Logger.TraceMethodCall(UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceWarning(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0,
            [System.Runtime.CompilerServices.CallerFilePath] string filePath = "")
        {
            Logger.TraceWarning(message, UserSetting, memberName, sourceLineNumber, filePath);
        }
        #endregion Logger Events *************************************************************************
    }
}
