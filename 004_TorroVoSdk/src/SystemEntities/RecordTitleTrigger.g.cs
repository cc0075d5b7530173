using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The RecordTitleTrigger entity
    /// </summary>
    [DataContract]
    public class RecordTitleTrigger : BusinessData
    {
        #region Database

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "recordtitletrigger";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "recordtitletriggerid";

        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby", 
				"createdon", 
				"errors", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				"processed", 
				"recordid", 
				"recordidname", 
				"recordidtablename", 
				DatabasePrimaryKeyName, 
				"validforexport", 
            };
        }

        /// <summary>
        /// Initializes a new instance of the RecordTitleTrigger entity.
        /// </summary>
        public RecordTitleTrigger()
        : base("recordtitletrigger", "recordtitletriggerid")
        {
        }

        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the Errors field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String Errors
        {
            get { return GetFieldValue<System.String>("errors"); }
            set { this["errors"] = value; }
        }
        /// <summary>
        /// Gets or sets the Inactive field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? Inactive
        {
            get { return GetFieldValue<System.Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Gets or sets the Processed field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? Processed
        {
            get { return GetFieldValue<System.Boolean?>("processed"); }
            set { this["processed"] = value; }
        }
        /// <summary>
        /// Gets or sets the RecordId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? RecordId
        {
            get { return GetGuidValue("recordid"); }
            set { this["recordid"] = value; }
        }

        #endregion

        #region MultiLookup display value and entity name properties

        /// <summary>
        /// Gets or sets the internal display value for RecordId field.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String RecordIdName
        {
            get { return GetMultilookupDisplayValue("recordid"); }
            set { SetMultilookupDisplayValue("recordid", value); }
        }
        /// <summary>
        /// Gets or sets the internal table name (also known as entity name) for RecordId field.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String RecordIdTableName
        {
            get { return GetMultilookupBusinessObjectName("recordid"); }
            set { SetMultilookupBusinessObjectName("recordid", value); }
        }
        #endregion

        #region Previous values

        /// <summary>
        /// Returns the previous value for Errors field.
        /// </summary>
        public System.String PreviousErrors
        {
            get { return GetPreviousFieldValue<System.String>("errors"); }
        }
        /// <summary>
        /// Returns the previous value for Inactive field.
        /// </summary>
        public System.Boolean? PreviousInactive
        {
            get { return GetPreviousFieldValue<System.Boolean?>("inactive"); }
        }
        /// <summary>
        /// Returns the previous value for Processed field.
        /// </summary>
        public System.Boolean? PreviousProcessed
        {
            get { return GetPreviousFieldValue<System.Boolean?>("processed"); }
        }
        /// <summary>
        /// Returns the previous value for RecordId field.
        /// </summary>
        public System.Guid? PreviousRecordId
        {
            get { return GetPreviousGuidValue("recordid"); }
        }

        /// <summary>
        /// Returns the previous display name for RecordId field.
        /// </summary>
        public string PreviousRecordIdName
        {
            get { return GetPreviousMultilookupDisplayValue("recordid"); }
        }
        /// <summary>
        /// Returns the previous entity name for RecordId field.
        /// </summary>
        public string PreviousRecordIdTableName
        {
            get { return GetPreviousMultilookupBusinessObjectName("recordid"); }
        }

        #endregion

        #region HasValueChanged

        /// <summary>
        /// Returns true if the value of Errors field has changed.
        /// </summary>
        public bool ErrorsHasChanged
        {
            get { return HasChanged("errors"); }
        }
        /// <summary>
        /// Returns true if the value of Inactive field has changed.
        /// </summary>
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        /// <summary>
        /// Returns true if the value of Processed field has changed.
        /// </summary>
        public bool ProcessedHasChanged
        {
            get { return HasChanged("processed"); }
        }
        /// <summary>
        /// Returns true if the value of RecordId field has changed.
        /// </summary>
        public bool RecordIdHasChanged
        {
            get { return HasChanged("recordid"); }
        }
        #endregion


        #region Fields

        /// <summary>
        /// Database fields string constants for convenient variable passing.
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// The database field name for field Errors.
            /// </summary>
            public static readonly string Errors = "errors";

            /// <summary>
            /// The database field name for field Inactive.
            /// </summary>
            public static readonly string Inactive = "inactive";

            /// <summary>
            /// The database field name for field Processed.
            /// </summary>
            public static readonly string Processed = "processed";

            /// <summary>
            /// The database field name for field RecordId.
            /// </summary>
            public static readonly string RecordId = "recordid";

        }

        #endregion
    }
}
