/*
 * Gives plugin code a set of platform managers and trace methods. Each trace method ends with
 * optional caller parameters that C# fills in from the call site, so plugins pass only the message
 * or the exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.Interface
{
    public interface IPluginContext
    {
        IBusinessDataManager BusinessDataManager { get; }

        ISecurityManager SecurityManager { get; }

        IBusinessMetadataManager MetadataManager { get; }

        IFileManager FileManager { get; }

        IUserSetting UserSetting { get; }

        IWorkflowManager WorkflowManager { get; }

        /// <summary>
        /// CallerMemberName, CallerLineNumber and CallerFilePath supply the calling member, source
        /// position and file path automatically. Passing these arguments explicitly overrides the
        /// values.
        /// </summary>
        void TraceInfo(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "");

        void TraceError(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "");

        void TraceError(Exception ex,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "");

        /// <summary>
        /// This method has no message parameter; it receives only the caller details.
        /// </summary>
        void TraceMethod([CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "");

        void TraceWarning(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "");
    }
}
