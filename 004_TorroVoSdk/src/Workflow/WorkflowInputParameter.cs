using System;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// Defines an input parameter to a custom workflow plugin
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WorkflowInputParameter : Attribute
    {
        /// <summary>
        /// Every value is fixed by the constructor, so one attribute instance always describes the
        /// same field.
        /// </summary>
        private readonly string name;
        /// <summary>
        /// A null default means no default; FillProperties reads input properties whether or not
        /// they have one.
        /// </summary>
        private readonly string defaultValue;
        private readonly BusinessObjectFieldType businessObjectFieldType;
        private readonly bool required;
        /// <summary>
        /// Empty rather than null when no business object is related, because of the constructor
        /// default.
        /// </summary>
        private readonly string businessObjectName;
        private readonly string primaryKeyName;

        /// <summary>
        /// Defines the input parameters
        /// </summary>
        /// <param name="name">Unique name of the input parameter</param>
        /// <param name="businessObjectFieldType"> The field type</param>
        /// <param name="defaultValue">The default value.  If the workflow action does not have a value for this field, the default will be used.</param>
        /// <param name="required">Whethe this field is required.</param>
        /// <param name="businessObjectName">The name of the related BusinessObject, if any </param>
        /// <param name="primaryKeyName">The primary key name of the BusinessObject </param>
        /// <param name="isRichTextFormat">If true, the field type is a rich text format expecting HTML content. </param>
        public WorkflowInputParameter(string name, BusinessObjectFieldType businessObjectFieldType, string defaultValue = null,
            bool required = false, string businessObjectName = "", string primaryKeyName = "", bool isRichTextFormat = false)
        {
            // Name is the unique parameter name shown in workflow metadata, while the property
            // name is the key used for GetField and SetField.
            this.name = name;
            this.defaultValue = defaultValue;
            this.businessObjectFieldType = businessObjectFieldType;
            this.required = required;
            this.businessObjectName = businessObjectName;
            this.primaryKeyName = primaryKeyName;
            // This is the only member that can still change after construction, because it has a
            // public setter.
            this.IsRichTextFormat = isRichTextFormat;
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

        /// <summary>
        /// Returns the primary key name of the related BusinessObject
        /// </summary>
        /// <returns>BusinessObject primary key name</returns>
        public string GetPrimaryKeyName()
        {
            return primaryKeyName;
        }

        /// <summary>
        /// Gets or sets If true, the field type is a rich text format expecting HTML content.
        /// </summary>
        public bool IsRichTextFormat { get; set; }

        /// <summary>
        /// Return whether this field is required
        /// </summary>
        /// <returns>true if this field is required, false otherwise</returns>
        internal bool GetRequired()
        {
            // Internal, so only this assembly (GetFields) reads whether the field is required.
            return required;
        }
    }
}
