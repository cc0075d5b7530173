/*
 * Gives a business-data plugin the record and event it runs for, plus access to the assessment,
 * forms, print and queue managers. Execution parameters can be read and written by name, input
 * parameters are read as typed values, and Trace writes messages.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Interface;
using System;
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessDataPluginContext : IPluginContext
    {
        BusinessData Record { get; }
        Guid RecordId { get; }        
        string BusinessObjectName { get; }
        bool CascadeMode { get; }
        PluginEvent Event { get; }
        IPortalUserContext PortalUserContext { get; }
        IAssessmentManager AssessmentManager { get; }
        IFormsMetadataManager FormsMetadataManager { get; }

        IPrintManager PrintManager { get; }

        IScheduleJobQueueManager ScheduleJobQueueManager { get; }
        IDataImportQueueManager DataImportQueueManager { get; }
        bool IsAWSMode { get; }
        string GetExecutionParameter(string name);
        void SetExecutionParameter(string name, string value);
        T GetInputParameter<T>(string name);
        /// <summary>
        /// When a caller omits the last three arguments, C# fills them with the calling member's
        /// name, source position and file path.
        /// </summary>
        void Trace(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0, [CallerFilePath] string filePath = "");
    }
}
