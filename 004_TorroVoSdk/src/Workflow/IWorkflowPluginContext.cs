/*
 * Extends the plugin context for workflow execution. It adds named typed fields, forms metadata,
 * print and audit managers, the WorkflowJob, a settable primary record with its object name and
 * id, and action warnings.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;

using System;

namespace TorroVo.Sdk.Workflow
{
    public interface IWorkflowExecutionContext: IPluginContext
    {
        /// <summary>
        /// Generic over T, so the caller picks the type each field is read and written as under its
        /// string name.
        /// </summary>
        T GetField<T>(string name);

        void SetField<T>(string name, T value);

        IFormsMetadataManager FormsMetadataManager { get; }

        IPrintManager PrintManager { get; }
         
        IAuditManager AuditManager { get; }

        SystemEntities.WorkflowJob WorkflowJob { get; }

        string PrimaryRecordObjectName { get; set; }

        Guid? PrimaryRecordId { get; set; }

        BusinessData PrimaryRecord { get; set; }

        void SetActionWarning(string message);

        PluginContext ToPluginContext();
    }

    public enum WorkflowPluginFieldDirection
    {
        Input = 0,
        Output = 1
    }
}
