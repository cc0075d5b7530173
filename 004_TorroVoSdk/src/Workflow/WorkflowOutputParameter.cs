using System;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// Defines an output parameter from a custom workflow plugin.  
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WorkflowOutputParameter : Attribute
    {
        /// <summary>
        /// Output parameters have no required flag or primary key; GetFields leaves those unset for
        /// outputs.
        /// </summary>
        private readonly string name;
        /// <summary>
        /// FillProperties seeds an output property from the context only when this default is
        /// non-empty.
        /// </summary>
        private readonly string defaultValue;
        private readonly BusinessObjectFieldType businessObjectFieldType;
        private readonly string businessObjectName;

        /// <summary>
        /// Defines the WorkflowOutputParameter.  
        /// </summary>
        /// <param name="name">Unique name of the output parameter</param>
        /// <param name="businessObjectFieldType">The field type</param>
        /// <param name="defaultValue">The default value</param>
        /// <param name="businessObjectName">The name of the related BusinessObject, if any</param>
        public WorkflowOutputParameter(string name, BusinessObjectFieldType businessObjectFieldType, string defaultValue = null, string businessObjectName = "")
        {
            // Values are stored once and read back by the getters, so the attribute cannot change
            // after construction.
            this.name = name;
            this.defaultValue = defaultValue;
            this.businessObjectFieldType = businessObjectFieldType;
            this.businessObjectName = businessObjectName;
        }

        /// <summary>
        /// Returns the name of this field
        /// </summary>
        /// <returns>name of this field</returns>
        public string GetName()
        {
            return name;
        }

        /// <summary>
        /// Returns the default value of this field
        /// </summary>
        /// <returns>default value of this field</returns>
        public string GetDefaultValue()
        {
            return defaultValue;
        }

        /// <summary>
        /// Returns the field type
        /// </summary>
        /// <returns>Field Type</returns>
        public BusinessObjectFieldType GetBusinessObjectFieldType()
        {
            return businessObjectFieldType;
        }

        /// <summary>
        /// Returns the BusinessObject name for this field
        /// </summary>
        /// <returns>BusinessObject name</returns>
        public string GetBusinessObjectName()
        {
            return businessObjectName;
        }
    }
}
