using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// Allows for replacement of a string with another value 
    ///</summary>
    [DataContract]
    public class RulePlaceholderRecord : BusinessData
    {



        /// <summary>
        /// A placeholder holds a name to be replaced plus one default value column for each data
        /// type; TypeId shows which type is meant.
        /// </summary>
        public RulePlaceholderRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public static class Fields
        {
            public static readonly string DefaultBooleanValue = "defaultbooleanvalue";      //Default Boolean Value
            public static readonly string DefaultDateValue = "defaultdatevalue";      //Default Date Value
            public static readonly string DefaultDecimalValue = "defaultdecimalvalue";      //Default Decimal Value
            public static readonly string DefaultNumericValue = "defaultnumericvalue";      //Default Numeric Value
            public static readonly string DefaultTextValue = "defaulttextvalue";      //Default Text Value
            public static readonly string DocumentRuleId = "documentruleid";      //document rule
            /// <summary>
            /// Inactive is declared but left out of GetFieldNames, so it is not fetched.
            /// </summary>
            public static readonly string Inactive = "inactive";      //inactive
            public static readonly string Name = "name";      //Record Name
            public static readonly string TypeId = "typeid";      //Data Type
        }



        public const string DatabaseTableName = "ruleplaceholder";
        public const string DatabasePrimaryKeyName = "ruleplaceholderid";

        /// <summary>
        /// Record Name
        /// </summary>
        public const string PrimaryFieldName = "name";


        /// <summary>
        /// field names for data retrieval
        /// </summary>
        public static string[] GetFieldNames()
        {
            // This list sets the columns a query asks for, and it covers every default value
            // column whatever the TypeId is.
            return new string[] {
                RulePlaceholderRecord.Fields.DefaultBooleanValue,
                RulePlaceholderRecord.Fields.DefaultDateValue,
                RulePlaceholderRecord.Fields.DefaultDecimalValue,
                RulePlaceholderRecord.Fields.DefaultNumericValue,
                RulePlaceholderRecord.Fields.DefaultTextValue,
                RulePlaceholderRecord.Fields.DocumentRuleId,
                RulePlaceholderRecord.Fields.Name,
                DatabasePrimaryKeyName,
                RulePlaceholderRecord.Fields.TypeId
            };
        }


        ///<summary>
        /// Gets or sets the DefaultBooleanValue field value.
        ///</summary>
        [IgnoreDataMember]
        public bool? DefaultBooleanValue
        {
            get
            {
                return this.GetFieldValue<bool?>(RulePlaceholderRecord.Fields.DefaultBooleanValue);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DefaultBooleanValue] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DefaultDateValue field value.
        ///</summary>
        [IgnoreDataMember]
        public DateTime? DefaultDateValue
        {
            get
            {
                // The date default comes back as DateTime? with no time zone conversion here.
                return this.GetFieldValue<DateTime?>(RulePlaceholderRecord.Fields.DefaultDateValue);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DefaultDateValue] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DefaultDecimalValue field value.
        ///</summary>
        [IgnoreDataMember]
        public decimal? DefaultDecimalValue
        {
            get
            {
                // Decimal and numeric defaults are separate columns: DefaultDecimalValue is
                // decimal? and DefaultNumericValue is int?, so whole-number and fractional
                // defaults are kept apart.
                return this.GetFieldValue<decimal?>(RulePlaceholderRecord.Fields.DefaultDecimalValue);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DefaultDecimalValue] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DefaultNumericValue field value.
        ///</summary>
        [IgnoreDataMember]
        public int? DefaultNumericValue
        {
            get
            {
                return this.GetFieldValue<int?>(RulePlaceholderRecord.Fields.DefaultNumericValue);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DefaultNumericValue] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DefaultTextValue field value.
        ///</summary>
        [IgnoreDataMember]
        public string DefaultTextValue
        {
            get
            {
                return this.GetFieldValue<string>(RulePlaceholderRecord.Fields.DefaultTextValue);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DefaultTextValue] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DocumentRuleId field value.
        ///</summary>
        [IgnoreDataMember]
        public Guid? DocumentRuleId
        {
            get
            {
                // DocumentRuleId is read through the Guid conversion; a null means the placeholder
                // has no rule linked.
                return this.GetGuidValue(RulePlaceholderRecord.Fields.DocumentRuleId);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.DocumentRuleId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the Name field value.
        ///</summary>
        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return this.GetFieldValue<string>(RulePlaceholderRecord.Fields.Name);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.Name] = value;
            }
        }

        ///<summary>
        /// Gets or sets the TypeId field value.
        ///</summary>
        [IgnoreDataMember]
        public int? TypeId
        {
            get
            {
                // TypeId is the pick-list value for the data type; TypeIdName and TypeIdCode give
                // its display name and code under the same key.
                return this.GetFieldValue<int?>(RulePlaceholderRecord.Fields.TypeId);
            }
            set
            {
                this[RulePlaceholderRecord.Fields.TypeId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DocumentRuleIdName.
        ///</summary>
        [IgnoreDataMember]
        public string DocumentRuleIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(RulePlaceholderRecord.Fields.DocumentRuleId);
            }
            set
            {
                this.SetReferenceFieldValueName(RulePlaceholderRecord.Fields.DocumentRuleId, value);
            }
        }

        ///<summary>
        /// Gets or sets the TypeIdName.
        ///</summary>
        [IgnoreDataMember]
        public string TypeIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(RulePlaceholderRecord.Fields.TypeId);
            }
            set
            {
                this.SetReferenceFieldValueName(RulePlaceholderRecord.Fields.TypeId, value);
            }
        }

        ///<summary>
        /// Gets the TypeIdCode of type int.
        ///</summary>
        [IgnoreDataMember]
        public string TypeIdCode
        {
            get
            {
                // This returns the pick-list code of TypeId as a string, and it has no setter.
                return this.GetPickListCode(RulePlaceholderRecord.Fields.TypeId);
            }
        }

        ///<summary>
        /// Gets the previous value of the DefaultBooleanValue field value.
        ///</summary>
        public bool? PreviousDefaultBooleanValue
        {
            get
            {
                return this.GetPreviousFieldValue<bool?>(RulePlaceholderRecord.Fields.DefaultBooleanValue);
            }
        }

        ///<summary>
        /// Gets the previous value of the DefaultDateValue field value.
        ///</summary>
        public DateTime? PreviousDefaultDateValue
        {
            get
            {
                // This gives the date default from before the current change, so an edit can be
                // compared with the stored value.
                return this.GetPreviousFieldValue<DateTime?>(RulePlaceholderRecord.Fields.DefaultDateValue);
            }
        }

        ///<summary>
        /// Gets the previous value of the DefaultDecimalValue field value.
        ///</summary>
        public decimal? PreviousDefaultDecimalValue
        {
            get
            {
                return this.GetPreviousFieldValue<decimal?>(RulePlaceholderRecord.Fields.DefaultDecimalValue);
            }
        }

        ///<summary>
        /// Gets the previous value of the DefaultNumericValue field value.
        ///</summary>
        public int? PreviousDefaultNumericValue
        {
            get
            {
                return this.GetPreviousFieldValue<int?>(RulePlaceholderRecord.Fields.DefaultNumericValue);
            }
        }

        ///<summary>
        /// Gets the previous value of the DefaultTextValue field value.
        ///</summary>
        public string PreviousDefaultTextValue
        {
            get
            {
                return this.GetPreviousFieldValue<string>(RulePlaceholderRecord.Fields.DefaultTextValue);
            }
        }

        ///<summary>
        /// Gets the previous value of the DocumentRuleId field value.
        ///</summary>
        public Guid? PreviousDocumentRuleId
        {
            get
            {
                return this.GetPreviousGuidValue(RulePlaceholderRecord.Fields.DocumentRuleId);
            }
        }

        ///<summary>
        /// Gets the previous value of the DocumentRuleIdName.
        ///</summary>
        public string PreviousDocumentRuleIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(RulePlaceholderRecord.Fields.DocumentRuleId);
            }
        }

        ///<summary>
        /// Gets the previous value of the Name field value.
        ///</summary>
        public string PreviousName
        {
            get
            {
                return this.GetPreviousFieldValue<string>(RulePlaceholderRecord.Fields.Name);
            }
        }

        ///<summary>
        /// Gets the previous value of the TypeId field value.
        ///</summary>
        public int? PreviousTypeId
        {
            get
            {
                return this.GetPreviousFieldValue<int?>(RulePlaceholderRecord.Fields.TypeId);
            }
        }

        ///<summary>
        /// Gets the previous value of the TypeIdName.
        ///</summary>
        public string PreviousTypeIdName
        {
            get
            {
                // This gives the display name the type had before the change, and it is present
                // only if display data was loaded.
                return this.GetPreviousReferenceFieldValueName(RulePlaceholderRecord.Fields.TypeId);
            }
        }

        ///<summary>
        /// Returns true if the DefaultBooleanValue field changed.
        ///</summary>
        public bool DefaultBooleanValueHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DefaultBooleanValue);
            }
        }

        ///<summary>
        /// Returns true if the DefaultDateValue field changed.
        ///</summary>
        public bool DefaultDateValueHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DefaultDateValue);
            }
        }

        ///<summary>
        /// Returns true if the DefaultDecimalValue field changed.
        ///</summary>
        public bool DefaultDecimalValueHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DefaultDecimalValue);
            }
        }

        ///<summary>
        /// Returns true if the DefaultNumericValue field changed.
        ///</summary>
        public bool DefaultNumericValueHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DefaultNumericValue);
            }
        }

        ///<summary>
        /// Returns true if the DefaultTextValue field changed.
        ///</summary>
        public bool DefaultTextValueHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DefaultTextValue);
            }
        }

        ///<summary>
        /// Returns true if the DocumentRuleId field changed.
        ///</summary>
        public bool DocumentRuleIdHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.DocumentRuleId);
            }
        }

        ///<summary>
        /// Returns true if the Name field changed.
        ///</summary>
        public bool NameHasChanged
        {
            get
            {
                return this.HasChanged(RulePlaceholderRecord.Fields.Name);
            }
        }

        ///<summary>
        /// Returns true if the TypeId field changed.
        ///</summary>
        public bool TypeIdHasChanged
        {
            get
            {
                // The change flag is keyed on typeid, so a change made through TypeId shows here.
                return this.HasChanged(RulePlaceholderRecord.Fields.TypeId);
            }        
        }
    }
}
