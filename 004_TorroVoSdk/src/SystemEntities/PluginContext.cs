/*
 * Gives plugin code one context object that holds the current event, record and parameters, and
 * hands out platform services taken from the IPlatformManager passed to the constructor. The data,
 * metadata and portal-user managers are cached on first read or may be injected once beforehand;
 * every other service is read from the platform manager on each access. Input parameters are typed
 * objects whose dictionary is created on first set, while execution parameters are strings in a
 * dictionary that exists from construction. The trace methods forward to Logger together with
 * UserSetting and the caller's member, line and file.
 */
using TorroVo.Sdk.Interface;
using System;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using System.Runtime.CompilerServices;
using LorvoVia.Foundation.Logging;

namespace TorroVo.Sdk.SystemEntities
{
    public class PluginContext : IBusinessDataPluginContext
    {
        #region CONST
        public const string InputParameters_DataViewId = "dataviewid";
        public const string InputParameters_DataQuery = "dataquery";
        #endregion

        #region PRIVATE

        /// <summary>
        /// Source for the service properties; it stays null with the parameterless constructor,
        /// where only the three injectable managers can be used, and only after being set.
        /// </summary>
        private readonly IPlatformManager _PlatformManager;
        /// <summary>
        /// Caches for the three lazily read managers; once a cache is non-null, its setter ignores
        /// new values.
        /// </summary>
        private IBusinessDataManager _BusinessDataManager;
        private IBusinessMetadataManager _BusinessMetadataManager;
        private IPortalUserContext _PortalUserContext;
    
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Starts as an empty dictionary, so the execution-parameter methods need no null check.
        /// </summary>
        internal NameValueDictionary<string> ExecutionParameters { get; set; } = new NameValueDictionary<string>();

        #endregion

        #region CONSTRUCTOR
        public PluginContext()
        {
            
        }

        public PluginContext(IPlatformManager platformManager)
        {
            this._PlatformManager = platformManager;           
        }

        #endregion

        #region INTERFACE EXPOSURE

        public PluginEvent Event { get; set; }
        public IBusinessDataManager BusinessDataManager
        {
            // Reads the platform manager only while nothing is cached, then keeps that result; if
            // the platform returns null, the next read asks again.
            get
            {
                if (this._BusinessDataManager == null)
                {
                    this._BusinessDataManager = this._PlatformManager.BusinessDataManager;
                }

                return this._BusinessDataManager;
            }
            // Assigns only while the cache is null: once a value was set, or read through the
            // getter, later sets are silently ignored, so inject before first use.
            set
            {
                if (this._BusinessDataManager == null)
                {
                    this._BusinessDataManager = value;
                }
            }
        }
        public ISecurityManager SecurityManager
        {
            // Not cached: each read goes to the platform manager.
            get
            {
                return this._PlatformManager.SecurityManager;
            }
        }
        public IBusinessMetadataManager BusinessMetadataManager
        {
            get
            {
                if (this._BusinessMetadataManager == null)
                {
                    this._BusinessMetadataManager = this._PlatformManager.MetadataManager;
                }

                return this._BusinessMetadataManager;
            }
            set
            {
                if (this._BusinessMetadataManager == null)
                {
                    this._BusinessMetadataManager = value;
                }
            }
        }
        public IPortalUserContext PortalUserContext
        {
            get
            {
                if (this._PortalUserContext == null)
                {
                    this._PortalUserContext = this._PlatformManager.PortalUserContext;
                }

                return this._PortalUserContext;

            }
            set
            {
                if (this._PortalUserContext == null)
                {
                    this._PortalUserContext = value;
                }
            }
        }
        public IFileManager FileManager
        {
            get
            {
                return this._PlatformManager.FileManager;
            }
        }
        public IAssessmentManager AssessmentManager
        {
            get
            {
                return this._PlatformManager.AssessmentManager;
            }
        }
        public IFormsMetadataManager FormsMetadataManager
        {
            get
            {
                return this._PlatformManager.FormsMetadataManager;
            }
        }
        public IPrintManager PrintManager
        {
            get
            {
                return this._PlatformManager.PrintManager;
            }
        }
        /// <summary>
        /// Reached through TenantConfigManager, so both queue managers need the platform manager's
        /// tenant configuration to be non-null.
        /// </summary>
        public TorroVo.Sdk.TenantConfig.Interface.IScheduleJobQueueManager ScheduleJobQueueManager
        {
            get
            {
                return this._PlatformManager.TenantConfigManager.ScheduleJobQueueManager;
            }
        }
        public TorroVo.Sdk.TenantConfig.Interface.IDataImportQueueManager DataImportQueueManager
        {
            get
            {
                return this._PlatformManager.TenantConfigManager.DataImportQueueManager;
            }
        }
        public IWorkflowManager WorkflowManager
        {
            get
            {
                return this._PlatformManager.WorkflowManager;
            }
        }
        public bool IsAWSMode
        {
            get
            {
                return this._PlatformManager.IsAWSMode;
            }
        }
        /// <summary>
        /// Passed to every trace call; nothing here fills it in, so logging receives null until a
        /// caller sets it.
        /// </summary>
        public IUserSetting UserSetting { get; set; }
        public BusinessData Record { get; set; }

        public Guid RecordId { get; set; }

        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Null until the first SetInputParameter call; GetInputParameter handles that case.
        /// </summary>
        internal NameValueDictionary<object> InputParameters { get; set; }
        public bool CascadeMode { get; set; }
        /// <summary>
        /// Unlike BusinessMetadataManager, this always reads the platform manager and ignores any
        /// value injected through that property's setter.
        /// </summary>
        public IBusinessMetadataManager MetadataManager
        {
            get { return _PlatformManager.MetadataManager; }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// The out argument always overwrites the string.Empty start value, so a missing name
        /// yields whatever TryGetValue assigns on a miss.
        /// </summary>
        public string GetExecutionParameter(string name)
        {
            string result = string.Empty;

            this.ExecutionParameters.TryGetValue(name, out result);

            return result;
        }

        public void SetExecutionParameter(string name, string value)
        {
            this.ExecutionParameters.Add(name, value);
        }

        /// <summary>
        /// Returns default(T) when no parameter was ever set or the name is absent, e.g. 0 for int.
        /// A present value is cast from object, so its runtime type must match: a boxed int read as
        /// long throws InvalidCastException.
        /// </summary>
        public T GetInputParameter<T>(string name)
        {
            if (this.InputParameters == null)
            {
                return default(T);
            }

            if(!this.InputParameters.ContainsKey(name))
            {
                return default(T);
            }

            return (T)this.InputParameters[name];
        }

        /// <summary>
        /// Creates the dictionary on first use, so a context that never receives input parameters
        /// keeps InputParameters null.
        /// </summary>
        public void SetInputParameter(string name,object value)
        {
            if(this.InputParameters==null)
            {
                this.InputParameters = new NameValueDictionary<object>();
            }

            this.InputParameters.Add(name, value);
        }

        /// <summary>
        /// The compiler fills the caller attributes at each call site, so callers should leave them
        /// unset to log their own method, line and file; Trace and TraceInfo make the same
        /// Logger.TraceInfo call.
        /// </summary>
        public void Trace(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceInfo(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        public void TraceError(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        public void TraceError(Exception ex, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceError(ex, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        public void TraceMethod([CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceMethodCall(this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        public void TraceWarning(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceWarning(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        public void TraceInfo(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "")
        {
            Logger.TraceInfo(message, this.UserSetting, memberName, sourceLineNumber, filePath);
        }
        #endregion
    }
}
