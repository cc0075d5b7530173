/*
 * An abstract base that binds a subclass's attributed properties to an execution context:
 * properties marked with WorkflowInputParameter are read in, DoWork runs, then properties marked
 * with WorkflowOutputParameter are written back. Values move through the context's generic
 * GetField and SetField methods, found by reflection on its runtime type. GetFields describes the
 * same properties as WorkflowPluginFieldInfo records, without running the plugin. Trace is
 * assigned only in Execute, so it is null before the first run.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// Extend to create custom TorroVo.Sdk Worklow Plugins. 
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class WorkflowPlugin
    {
        /// <summary>
        /// Runs after input properties are filled and before outputs are read back, so a subclass
        /// reads inputs from and assigns outputs to its own properties.
        /// </summary>
        public abstract void DoWork(IWorkflowExecutionContext executionContext);

        /// <summary>
        /// Executes the plugin
        /// </summary>
        public void Execute(IWorkflowExecutionContext executionContext)
        {
            // Each run gets its own TraceManager in place of any earlier one.
            Trace = new TraceManager() { MessageOnly = true };
            // Inputs must be set before DoWork reads them, and SetOutput must follow DoWork to see
            // the values it assigned; an exception in DoWork skips SetOutput.
            FillProperties(executionContext);
            DoWork(executionContext);
            SetOutput(executionContext);
        }

        /// <summary>
        /// Returns the ITraceManager.  This may be used for detailed trace/log messages
        /// </summary>
        public ITraceManager Trace { get; private set; }

        /// <summary>
        /// Returns the fields of the plugin.
        /// </summary>
        public WorkflowPluginFieldInfo[] GetFields()
        {
            var workflowPluginFieldInfos = new System.Collections.Generic.List<WorkflowPluginFieldInfo>();
            // GetProperties with no flags returns public properties only, so attributes on
            // non-public properties are ignored.
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties())
            {
                WorkflowInputParameter inputAttr = propertyInfo.GetCustomAttributes<WorkflowInputParameter>(true).FirstOrDefault();
                WorkflowOutputParameter outputAttr = propertyInfo.GetCustomAttributes<WorkflowOutputParameter>(true).FirstOrDefault();
                // A property carrying both attributes is listed once, as an input; a property with
                // neither is skipped.
                if (inputAttr != null)
                {
                    var name = inputAttr.GetName();
                    var defaultValue = inputAttr.GetDefaultValue();
                    var fieldType = inputAttr.GetBusinessObjectFieldType();
                    var businessObjectName = inputAttr.GetBusinessObjectName();
                    var primaryKeyName = inputAttr.GetPrimaryKeyName();
                    // FieldType holds the full type name, such as System.Int32 for an int, which
                    // GetTableName compares with the BusinessData names.
                    var t = propertyInfo.PropertyType;
                    workflowPluginFieldInfos.Add(new WorkflowPluginFieldInfo()
                    {
                        Name = name,
                        DefaultValue = defaultValue,
                        FieldType = t.FullName,
                        FieldDirection = WorkflowPluginFieldDirection.Input,
                        BusinessObjectFieldType = fieldType,
                        Required = inputAttr.GetRequired(),
                        FieldName = propertyInfo.Name,
                        DatabaseTableName = businessObjectName,
                        PrimaryKeyName = primaryKeyName,
                        IsRichTextFormat = inputAttr.IsRichTextFormat
                    });
                }
                else if (outputAttr != null)
                {
                    var name = outputAttr.GetName();
                    var defaultValue = outputAttr.GetDefaultValue();
                    var fieldType = outputAttr.GetBusinessObjectFieldType();
                    var businessObjectName = outputAttr.GetBusinessObjectName();
                    var t = propertyInfo.PropertyType;
                    // Output entries leave Required, PrimaryKeyName and IsRichTextFormat at their
                    // struct defaults: false, null and false.
                    workflowPluginFieldInfos.Add(new WorkflowPluginFieldInfo()
                    {
                        Name = name,
                        DefaultValue = defaultValue,
                        FieldType = t.FullName,
                        FieldDirection = WorkflowPluginFieldDirection.Output,
                        BusinessObjectFieldType = fieldType,
                        FieldName = propertyInfo.Name,
                        DatabaseTableName = businessObjectName,
                    });
                }
            }
            return workflowPluginFieldInfos.ToArray();
        }

        /// <summary>
        /// Fills each input property, and each output property whose default passes IsNotEmpty,
        /// from GetField with the property's declared type; other output properties keep their
        /// current values.
        /// </summary>
        private void FillProperties(IWorkflowExecutionContext executionContext)
        {
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties())
            {
                WorkflowInputParameter inputAttr = propertyInfo.GetCustomAttributes<WorkflowInputParameter>(true).FirstOrDefault();
                WorkflowOutputParameter outputAttr = propertyInfo.GetCustomAttributes<WorkflowOutputParameter>(true).FirstOrDefault();
                if ((inputAttr != null) || (outputAttr != null && outputAttr.GetDefaultValue().IsNotEmpty()))
                {
                    var type = propertyInfo.PropertyType;
                    // The context's runtime type must expose one public method named GetField with
                    // one type parameter; if it is missing or overloaded, the lookup or the
                    // generic construction throws.
                    MethodInfo methodInfo = executionContext.GetType().GetMethod("GetField").MakeGenericMethod(new[] { type });
                    // The key is the C# property name, not the attribute's name, so renaming a
                    // property changes which context field it binds to.
                    propertyInfo.SetValue(this, methodInfo.Invoke(executionContext, new object[] { propertyInfo.Name }));
                }
            }
        }

        /// <summary>
        /// Every output property is written back after DoWork, changed or not, through SetField
        /// with the property name and the declared property type; the same single-method rule as
        /// for GetField applies.
        /// </summary>
        private void SetOutput(IWorkflowExecutionContext executionContext)
        {
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties())
            {
                WorkflowOutputParameter attr = propertyInfo.GetCustomAttributes<WorkflowOutputParameter>(true).FirstOrDefault();
                if (attr != null)
                {
                    var type = propertyInfo.PropertyType;
                    var value = propertyInfo.GetValue(this);
                    MethodInfo methodInfo = executionContext.GetType().GetMethod("SetField").MakeGenericMethod(new[] { type });
                    methodInfo.Invoke(executionContext, new object[] { propertyInfo.Name, value });
                }
            }
        }
    }
}
