using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Context passed to scheduled job plug-ins. It gives access to the platform managers, the
    /// settings of the current job, transactions and tracing.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScheduledJobContext : IScheduledJobContext, IPluginContext
    {
        #region Fields
        private readonly IPlatformManager PlatformManager;
        /// <summary>
        /// Maps setting name to record id. It is filled by RetrieveSettings and used by the insert
        /// and update methods to check names and find ids.
        /// </summary>
        private NameValueDictionary<Guid> _settingsIds;
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new Scheduled Job Context
        /// </summary>
        /// <param name="platformManager"></param>
        public ScheduledJobContext(IPlatformManager platformManager)
        {
            this.PlatformManager = platformManager;
        }
        #endregion

        #region PluginContext

        /// <summary>
        /// Returns a reference to the Business Data Manager
        /// </summary>
        public IBusinessDataManager BusinessDataManager { get { return this.PlatformManager.BusinessDataManager; } }

        /// <summary>
        /// Returns a reference to the Metadata manager
        /// </summary>
        public IBusinessMetadataManager MetadataManager { get { return this.PlatformManager.MetadataManager; } }

        /// <summary>
        /// Returns a reference to the File manager
        /// </summary>
        public IFileManager FileManager { get { return this.PlatformManager.FileManager; } }

        /// <summary>
        /// Returns a reference to the Print manager
        /// </summary>
        public IPrintManager PrintManager { get { return this.PlatformManager.PrintManager; } }

        /// <summary>
        /// Returns a reference to the Security manager
        /// </summary>
        public ISecurityManager SecurityManager { get { return this.PlatformManager.SecurityManager; } }

        /// <summary>
        /// Returns a reference to the Assessment manager
        /// </summary>
        public IAssessmentManager AssessmentManager { get { return this.PlatformManager.AssessmentManager; } }

        /// <summary>
        /// Returns a reference to the Forms Metadata manager
        /// </summary>
        public IFormsMetadataManager FormsMetadataManager { get { return this.PlatformManager.FormsMetadataManager; } }

        /// <summary>
        /// Returns a reference to UserSetting
        /// </summary>
        public IUserSetting UserSetting { get { return this.PlatformManager.UserSetting; } }
        /// <summary>
        /// Returns a instance of Workflow Manager
        /// </summary>
        public IWorkflowManager WorkflowManager { get { return this.PlatformManager.WorkflowManager; } }
        /// <summary>
        /// Returns a instance of Cache Manager
        /// </summary>
        public ICacheManager CacheManager { get { return this.PlatformManager.CacheManager; } }
        #endregion

        #region ContactCenterServiceContext
        /// <summary>
        /// Scheduled Job associated to the current context,
        /// </summary>
        public ScheduledJob Job { get; set; }

        /// <summary>
        /// Sets the result for the plugin execution.
        /// This information is recorded in the plug-in execution log
        /// </summary>
        public string Result { get; set; }
        #endregion

        #region Settings Management
        /// <summary>
        /// Returns the list of settings rel to the current scheduled Job
        /// </summary>
        /// <returns></returns>
        public NameValueDictionary<string> RetrieveSettings()
        {
            // Settings are tied to a job, so Job must be set first.
            if (Job == null)
            {
                throw new ArgumentException("Job");
            }
            DataQuery sjs = new DataQuery("scheduledjobsettings", SystemEntities.ScheduledJobSettings.Fields.Name, SystemEntities.ScheduledJobSettings.Fields.Value, "scheduledjobsettingsid");
            // A job with no id falls back to Guid.Empty rather than throwing.
            sjs.AddThisTableCondition(SystemEntities.ScheduledJobSettings.Fields.ScheduledJobId, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, Job.Id.GetValueOrDefault());
            // Runs impersonated, so the settings are read regardless of the current user's own
            // rights.
            sjs.Impersonate = true;
            var resp = BusinessDataManager.ExecuteDataQuery(sjs);
            if (resp.HasErrors)
            {
                throw resp.Exception.ToTorroVoException();
            }

            // Caches the ids at each retrieve. A later insert is not added to this cache, so a
            // second insert with the same name is only caught after another retrieve.
            this._settingsIds = resp.BusinessDataCollection.ToNameDictionary(key => key.GetFieldValue<string>(SystemEntities.ScheduledJobSettings.Fields.Name), val => val.Id.Value);

            // Returns a fresh name and value map. The caller's changes to it are not saved.
            return resp.BusinessDataCollection.ToNameDictionary(key => key.GetFieldValue<string>(SystemEntities.ScheduledJobSettings.Fields.Name), val => val.GetFieldValue<string>(SystemEntities.ScheduledJobSettings.Fields.Value));
        }


        /// <summary>
        /// Creates a new TorroVo Setting in the system
        /// </summary>
        /// <param name="name">Setting Name</param>
        /// <param name="value">Setting Value</param>
        public void InsertSetting(string name, string value)
        {
            // Loads the id cache on first use so the duplicate check has data.
            if (this._settingsIds == null)
            {
                this.RetrieveSettings();
            }

            // Names are unique for each job, so a name that already exists is rejected instead of
            // inserted twice.
            if (this._settingsIds.ContainsKey(name))
            {
                throw new TorroVoException("Setting Name already found");
            }

            // Links the new row to the current job, so Job must be set.
            SystemEntities.ScheduledJobSettings sjs = new SystemEntities.ScheduledJobSettings { ScheduledJobId = this.Job.Id.GetValueOrDefault(), Name = name, Value = value };
            var resp = PlatformManager.BusinessDataManager.Create(sjs, true);
            if (resp.HasErrors)
            {
                throw resp.Exception.ToTorroVoException();
            }
        }


        /// <summary>
        /// Update a  TorroVo Setting in the system
        /// </summary>
        /// <param name="name">Setting Name</param>
        /// <param name="value">Setting Value</param>
        public void UpdateSetting(string name, string value)
        {
            // Loads the id cache on first use so the name can be found.
            if (this._settingsIds == null)
            {
                this.RetrieveSettings();
            }

            // Only settings that already exist can be updated. Use InsertSetting for new names.
            if (!this._settingsIds.ContainsKey(name))
            {
                throw new TorroVoException("Setting Name not found");
            }

            // Only Id and Value are set, so the update changes the value alone.
            SystemEntities.ScheduledJobSettings sjs = new SystemEntities.ScheduledJobSettings { Id = this._settingsIds[name], Value = value };
            var resp = PlatformManager.BusinessDataManager.Update(sjs, true);
            if (resp.HasErrors)
            {
                throw resp.Exception.ToTorroVoException();
            }
        }
        #endregion Settings Management

        #region Transaction Management
        /// <summary>
        /// Begins a transaction
        /// </summary>
        public void BeginTransaction()
        {
            // The transaction belongs to the platform manager and is shared by every manager
            // reached through this context.
            this.PlatformManager.BeginTransaction();
        }

        /// <summary>
        /// Commits the current transaction. 
        /// </summary>
        public void CommitTransaction()
        {
            // Ends the transaction through the platform manager's cache commit call.
            this.PlatformManager.CommitCacheTransaction();
        }

        /// <summary>
        /// Rolls back the current transaction. 
        /// </summary>
        public void RollbackTransaction()
        {
            // Ends the transaction through the platform manager's cache rollback call.
            this.PlatformManager.RollbackCacheTransaction();
        }
        #endregion

        #region Logging
        /// <summary>
        /// Traces an Information message. This method use the logged user CultureInfo and TimeZone. It idetifies memberName, filename and line with attributes.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="memberName">Calls the method or property name of the caller to the method.</param>
        /// <param name="sourceLineNumber">Calls the line number in the source file at which the method is called.</param>
        /// <param name="filePath">Calls the full path of the source file that contains the caller. This is the file path at the time of compile</param>
        /// <example>
        /// TraceInfo("test long text , IDs: {0}", new object[] { 1, 2, 3 });
        /// -TorroVo.Portal.Extensions.PipelinePluginContext.ToClientData(173)
        /// test long text , IDs: 1, 2, 3
        /// </example>
        public void TraceInfo(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            // The caller attributes fill in the member, line and file, so callers pass only the
            // message.
            Logger.TraceInfo(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }

        /// <summary>
        /// Traces an Error message. This method use the logged user CultureInfo and TimeZone. It idetifies memberName, filename and line with attributes.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="memberName">Calls the method or property name of the caller to the method.</param>
        /// <param name="sourceLineNumber">Calls the line number in the source file at which the method is called.</param>
        /// <param name="filePath">Calls the full path of the source file that contains the caller. This is the file path at the time of compile</param>
        /// <example>
        /// TraceInfo("test long text , IDs: {0}", new object[] { 1, 2, 3 });
        /// -TorroVo.Portal.Extensions.PipelinePluginContext.ToClientData(173)
        /// test long text , IDs: 1, 2, 3
        /// </example> 
        public void TraceError(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }



        /// <summary>
        /// Traces an Exception. This method use the logged user CultureInfo and TimeZone. It idetifies memberName, filename and line with attributes.
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="memberName">Calls the method or property name of the caller to the method.</param>
        /// <param name="sourceLineNumber">Calls the line number in the source file at which the method is called.</param>
        /// <param name="filePath">Calls the full path of the source file that contains the caller. This is the file path at the time of compile</param>
        public void TraceError(Exception ex, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(ex, this.UserSetting, memberName, sourceLineNumber, filePath);
        }

        /// <summary>
        /// Traces a message indicating the entrance in a new method. This method use the logged user CultureInfo and TimeZone. It idetifies memberName, filename and line with attributes.
        /// </summary>
        /// <param name="memberName">Calls the method or property name of the caller to the method.</param>
        /// <param name="sourceLineNumber">Calls the line number in the source file at which the method is called.</param>
        /// <param name="filePath">Calls the full path of the source file that contains the caller. This is the file path at the time of compile</param>
        /// <example>
        /// TraceInfo("test long text , IDs: {0}", new object[] { 1, 2, 3 });
        /// -TorroVo.Portal.Extensions.PipelinePluginContext.ToClientData(173)
        /// test long text , IDs: 1, 2, 3
        /// </example>
        public void TraceMethod([CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceMethodCall(this.UserSetting, memberName, sourceLineNumber, filePath);
        }

        /// <summary>
        /// Traces a Warning message. This method use the logged user CultureInfo and TimeZone. It idetifies memberName, filename and line with attributes.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="memberName">Calls the method or property name of the caller to the method.</param>
        /// <param name="sourceLineNumber">Calls the line number in the source file at which the method is called.</param>
        /// <param name="filePath">Calls the full path of the source file that contains the caller. This is the file path at the time of compile</param>
        /// <example>
        /// TraceInfo("test long text , IDs: {0}", new object[] { 1, 2, 3 });
        /// -TorroVo.Portal.Extensions.PipelinePluginContext.ToClientData(173)
        /// test long text , IDs: 1, 2, 3
        /// </example> 
        public void TraceWarning(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceWarning(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        #endregion


    }
}
