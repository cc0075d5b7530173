/*
 * Gives a data extract special-field handler what it needs to work: the special field, an optional
 * statutory data return group id, the platform managers and logging. Every manager property reads
 * through to the IPlatformManager passed to the constructor, and the trace methods log with the
 * current user settings. Handlers write their result into a record under FieldName, which joins
 * the field's handler id name with the group id.
 */
#region using
using System;
using System.Runtime.CompilerServices;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Logging;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    public class DataExtractSpecialFieldHandlerContext : IDataExtractSpecialFieldHandlerContext, IPluginContext
    {
        #region Private Fields

        private readonly IPlatformManager _platformManager;

        /// <summary>
        /// Set on the first read of FieldName and reused after that.
        /// </summary>
        private string _fieldName;

        #endregion

        #region Properties

        public DataExtractSpecialField DataExtractSpecialField { get; private set; }

        public Guid? StatutoryDataReturnGroupId { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The pluginContext argument supplies every manager property below.
        /// </summary>
        public DataExtractSpecialFieldHandlerContext(IPlatformManager pluginContext, DataExtractSpecialField specialField, Guid? statutoryDataReturnGroupId = null)
        {
            _platformManager = pluginContext;
            DataExtractSpecialField = specialField;
            StatutoryDataReturnGroupId = statutoryDataReturnGroupId;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds value to the record's field collection under FieldName, so the same special field
        /// gets a different name for each group id.
        /// </summary>
        public void SetFieldValue(BusinessData record, object value)
        {
            record.FieldCollection.Add(FieldName, value);
        }

        #endregion

        #region IPluginContext

        public IBusinessDataManager BusinessDataManager
        {
            get { return _platformManager.BusinessDataManager; }
        }

        public ISecurityManager SecurityManager
        {
            get { return _platformManager.SecurityManager; }
        }

        public IBusinessMetadataManager MetadataManager
        {
            get { return _platformManager.MetadataManager; }
        }

        public IFileManager FileManager
        {
            get { return _platformManager.FileManager; }
        }

        public IUserSetting UserSetting
        {
            get { return _platformManager.UserSetting; }
        }

        public IWorkflowManager WorkflowManager
        {
            get { return _platformManager.WorkflowManager; }
        }

        /// <summary>
        /// The name is the handler id name followed by the group id's text. With no group id, the
        /// concatenation adds nothing, so a handler id name of Total gives just Total.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName ?? (_fieldName = DataExtractSpecialField.HandlerIdName + StatutoryDataReturnGroupId); }
        }

        /// <summary>
        /// The caller attributes fill in the calling member, line and file. UserSetting is cast to
        /// ILoggingInfo, and the cast throws InvalidCastException if the setting does not implement
        /// that interface.
        /// </summary>
        public void TraceInfo(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceInfo(message, (ILoggingInfo)UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceError(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(message, (ILoggingInfo)UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceError(Exception ex, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(ex, (ILoggingInfo)UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceMethod([CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceMethodCall((ILoggingInfo)UserSetting, memberName, sourceLineNumber, filePath);
        }

        public void TraceWarning(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceWarning(message, (ILoggingInfo)UserSetting, memberName, sourceLineNumber, filePath);
        }
        #endregion
    }
}
