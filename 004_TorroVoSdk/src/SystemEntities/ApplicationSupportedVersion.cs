/*
 * Holds an applicationsupportedversion row as a CachedInstance with DataMember auto-properties.
 * SetValue fills these properties column by column. The query builders fetch the columns named by
 * ApplicationSupportedVersionRecord, and ToBusinessData copies the values back into a new
 * ApplicationSupportedVersionRecord.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationSupportedVersion Instance
    /// </summary>
    [DataContract]
    public class ApplicationSupportedVersion : CachedInstance
    {
        public const string DatabaseTableName = "applicationsupportedversion";
        public const string DatabasePrimaryKeyName = "applicationsupportedversionid";

        /// <summary>
        /// Constructor.
        /// </summary>
        public ApplicationSupportedVersion() : base("applicationsupportedversion", "applicationsupportedversionid") { }

        ///  <summary>
        /// Gets or sets ApplicationId
        /// </summary>
        [DataMember]
        public Guid? ApplicationId { get; set; }
        ///  <summary>
        /// Gets or sets Inactive
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        ///  <summary>
        /// Gets or sets VersionNo
        /// </summary>
        [DataMember]
        public string VersionNo { get; set; }

        /// <summary>
        /// Create query to retrieve by identifier. 
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Takes the column list from the record class and adds primary-key equality to an AND
            // filter; returned audit columns have no property here and fall through SetValue's
            // switch.
            var query = new DataQuery(ApplicationSupportedVersion.DatabaseTableName, ApplicationSupportedVersionRecord.GetFieldNames())
            {
                PrimaryKeyName = ApplicationSupportedVersion.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(ApplicationSupportedVersion.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equals, id);
            return query;
        }

        /// <summary>
        /// Create query to retrive multiple
        /// </summary>
        /// <param name="includeInactive"></param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Without a filter this covers every row of the table.
            return new DataQuery(ApplicationSupportedVersion.DatabaseTableName, ApplicationSupportedVersionRecord.GetFieldNames())
            {
                PrimaryKeyName = ApplicationSupportedVersion.DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// Set field value to data object.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        internal override void SetValue(string field, object value)
        {
            // Null values are skipped, so a property keeps its earlier value when its column comes
            // back null.
            if (value == null)
            {
                return;
            }

            // Lowercases the field name before matching; names without a case are ignored.
            switch (field.ToLower())
            {
                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "versionno":
                    // The cast throws InvalidCastException if versionno arrives as anything other
                    // than a string, for example a number.
                    this.VersionNo = (string)value;
                    break;
                // The primary key sets both DataId and Id; .Value on ToGuid's result throws
                // InvalidOperationException when that result is null.
                case ApplicationSupportedVersion.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies the three properties, nulls included, into a new record; `as T` returns null when
        /// T does not fit the record type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new ApplicationSupportedVersionRecord();
            result["applicationid"] = this.ApplicationId;
            result["inactive"] = this.Inactive;
            result["versionno"] = this.VersionNo;
            // The key entry is written only when DataId differs from Guid.Empty.
            if (this.DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = this.DataId;
            }
            return result as T;
        }
    }
}
