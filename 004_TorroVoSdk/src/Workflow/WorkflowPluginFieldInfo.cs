using System.Reflection;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Linq;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// A WorkflowPluginFieldInfo describes the input and output parameters of a custom workflow plugin.
    /// For use in determining the read-only XML format for the actions.
    /// </summary>
    public struct WorkflowPluginFieldInfo
    {
        /// <summary>
        /// Name of the field
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// In or Out
        /// </summary>
        public WorkflowPluginFieldDirection FieldDirection { get; set; }
        /// <summary>
        /// Field type
        /// </summary>
        public string FieldType { get; set; }
        /// <summary>
        /// Default value, if any
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// The platform field type, which controls how DefaultValue is converted in
        /// GetDefaultValue.
        /// </summary>
        public BusinessObjectFieldType BusinessObjectFieldType { get; set; }

        /// <summary>
        /// Only filled for inputs; outputs always leave this false.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// The C# property name, used as the key when reading and writing values in the context.
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// Set from the attribute's business object name and returned directly for
        /// BusinessData-typed record fields.
        /// </summary>
        public string DatabaseTableName { get; set; }
        public string PrimaryKeyName { get; set; }

        /// <summary>
        /// If true, then the field type is a rich text format expecting HTML content.
        /// </summary>
        public bool IsRichTextFormat { get; set; }

        /// <summary>
        /// Returns null for fields that are not records. Typed records use the static
        /// DatabaseTableName field of their type, or an empty string when the type has no such
        /// field.
        /// </summary>
        public string GetTableName()
        {
            if (this.BusinessObjectFieldType == BusinessObjectFieldType.Record)
            {
                if (this.FieldType == "BusinessData" || this.FieldType == "TorroVo.Sdk.SystemEntities.BusinessData")
                {
                    return this.DatabaseTableName;
                }
                else
                {
                    //Use reflection to get Table name from Business Data
                    var tableName = "";
                    // The type is looked up in every loaded assembly, so a plugin's own record
                    // types are found too; a type that none holds gives an empty string.
                    var fieldType = this.FieldType;
                    FieldInfo field = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fieldType)).FirstOrDefault(t => t != null)?.GetField("DatabaseTableName");
                    if (field != null)
                    {
                        // Static field, so it is read with a null instance.
                        tableName = field.GetValue(null).ToString();
                    }
                    return tableName;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the default setting casted to the given type
        /// </summary>
        public T GetDefaultValue<T>()
        {
            // An empty default yields default(T): for example 0 for int and null for string.
            if (DefaultValue.IsEmpty())
            {
                return default(T);
            }
            object value;
            switch (BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    value = Convert.ToBoolean(DefaultValue);
                    break;
                case BusinessObjectFieldType.Int32:
                    value = Convert.ToInt32(DefaultValue);
                    break;
                case BusinessObjectFieldType.Decimal:
                    value = Convert.ToDecimal(DefaultValue);
                    break;
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    value = Convert.ToDateTime(DefaultValue);
                    break;
                default:
                    value = DefaultValue;
                    break;
            }
            // The unboxing cast must match exactly. For example, an Int32 field read as long
            // throws InvalidCastException.
            return (T)value;
        }
    }
}
