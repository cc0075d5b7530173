/*
 * Maps one row of the userfavouriterecord table onto a BusinessData record. The row holds an
 * owner, a record GUID with its table name and name, and an automatic-pin flag, each with typed
 * accessors, change flags and previous values. The query overrides fetch one row by key, or many
 * with paging and sorting, and join systemuser only for the owner's display name. On create,
 * SetCoreValues fills in the owner from the acting user when none was given and sets timestamps. A
 * static class repeats the column names and length limits as constants for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class UserFavouriteRecord : BusinessData
    {
        public const string DatabaseTableName = "userfavouriterecord";
        public const string DatabasePrimaryKeyName = "userfavouriterecordid";
        private string[] GetFields()
        {
            return new string[] {DatabasePrimaryKeyName, "automaticpin", "ownerid", "recordid", "recordidname", "recordidtablename"};
        }
        /// <summary>
        /// Adds only the createdon audit column to the default list; this table has no createdby or
        /// modified columns, so the formatted queries join systemuser for ownerid alone.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {"automaticpin", "createdon", "ownerid", "recordid", "recordidname", "recordidtablename", DatabasePrimaryKeyName};
        }
        public UserFavouriteRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public Nullable<Guid> OwnerId
        {
            get { return GetGuidValue("ownerid"); }
            set
            {
                this["ownerid"] = value;
            }
        }

        /// <summary>
        /// A plain GUID with no Name property or join; the record's table and display text are
        /// stored beside it in RecordIdTableName and RecordIdName rather than looked up.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> RecordId
        {
            get { return GetGuidValue("recordid"); }
            set
            {
                this["recordid"] = value;
            }
        }

        [IgnoreDataMember]
        public string RecordIdTableName
        {
            get { return GetFieldValue<string>("recordidtablename"); }
            set
            {
                this["recordidtablename"] = value;
            }
        }

        [IgnoreDataMember]
        public string RecordIdName
        {
            get { return GetFieldValue<string>("recordidname"); }
            set
            {
                this["recordidname"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> AutomaticPin
        {
            get { return GetFieldValue<Nullable<bool>>("automaticpin"); }
            set
            {
                this["automaticpin"] = value;
            }
        }

        [XmlIgnore]
        public Boolean OwnerIdHasChanged
        {
            get
            {
                return HasChanged("ownerid");
            }
        }

        [XmlIgnore]
        public Boolean RecordIdHasChanged
        {
            get
            {
                return HasChanged("recordid");
            }
        }

        [XmlIgnore]
        public Boolean RecordIdTableNameHasChanged
        {
            get
            {
                return HasChanged("recordidtablename");
            }
        }

        [XmlIgnore]
        public Boolean RecordIdNameHasChanged
        {
            get
            {
                return HasChanged("recordidname");
            }
        }

        [XmlIgnore]
        public Boolean AutomaticPinHasChanged
        {
            get
            {
                return HasChanged("automaticpin");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> OwnerIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("ownerid");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> RecordIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("recordid");
            }
        }

        [XmlIgnore]
        public string RecordIdTableNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("recordidtablename");
            }
        }

        [XmlIgnore]
        public string RecordIdNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("recordidname");
            }
        }

        [XmlIgnore]
        public Nullable<bool> AutomaticPinOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("automaticpin");
            }
        }

        /// <summary>
        /// Only the three nullable properties have these methods, which let XmlSerializer and
        /// Json.NET omit each one while it is null.
        /// </summary>
        public Boolean ShouldSerializeOwnerId()
        {
            return OwnerId.HasValue;
        }

        public Boolean ShouldSerializeRecordId()
        {
            return RecordId.HasValue;
        }

        public Boolean ShouldSerializeAutomaticPin()
        {
            return AutomaticPin.HasValue;
        }

        /// <summary>
        /// Display name for ownerid; the formatted queries alias the joined systemuser fullname as
        /// ownerid_cwname, the same string as UserFavouriteRecordProperties.OwnerIdName.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OwnerIdName
        {
            get { return GetReferenceFieldValueName("ownerid"); }
            set
            {
                SetReferenceFieldValueName("ownerid", value);
            }
        }

        [XmlIgnore]
        public Boolean OwnerIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("ownerid");
            }
        }

        [XmlIgnore]
        public string OwnerIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("ownerid");
            }
        }

        /// <summary>
        /// Single-row query on the key. Formatted data adds createdon, the owner's fullname and a
        /// left join, so a row with no owner is still returned.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("fullname", "systemuserownerid", "ownerid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "ownerid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemuserownerid");
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            return query;
        }

        /// <summary>
        /// Unlike the user data view list query, this one applies no default ordering and no
        /// search. Without sort options the rows are ordered by key only, and request.SearchBy is
        /// not read.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("fullname", "systemuserownerid", "ownerid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "ownerid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemuserownerid");
            }
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The key ordering goes after any caller sort options, so paged results keep a fixed
            // order between requests.
            query.AddThisTableOrder(query.PrimaryKeyName);

            return query;
        }

        /// <summary>
        /// These limits equal RecordIdTableName_MaxLength (128) and RecordIdName_MaxLength (4000)
        /// in UserFavouriteRecordProperties; change both places together.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(RecordIdTableName, "RecordIdTableName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(RecordIdName, "RecordIdName", "Validation", 4000);
        }

        /// <summary>
        /// Restores the table and key names, since DataContract deserialization bypasses the
        /// constructor.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// Acts only on Create; any other operation leaves the record untouched here. An unset
        /// OwnerId defaults to the acting user and is explicitly flagged as changed, while an owner
        /// supplied by the caller is kept. IsValidRecordForUpdate is then cleared, and timestamps
        /// are set through SetTimeStampValues.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            if (operation == AuditOperation.Create)
            {
                if (!OwnerId.HasValue)
                {
                    OwnerId = userId;
                    SetChanged("ownerid", true);
                }
                IsValidRecordForUpdate = false;
                SetTimeStampValues(operation);
            }
        }
    }

    /// <summary>
    /// Holds column keys and length limits as static readonly fields, which are read at run time
    /// rather than inlined into callers as const values would be. The strings must stay equal to
    /// the keys used by UserFavouriteRecord.
    /// </summary>
    public static class UserFavouriteRecordProperties
    {
        public static readonly string DatabaseTableName = "userfavouriterecord";
        public static readonly string DatabasePrimaryKeyName = "userfavouriterecordid";
	    public static readonly string OwnerId = "ownerid";
	    public static readonly string RecordId = "recordid";
	    public static readonly string RecordIdTableName = "recordidtablename";
	    public static readonly string RecordIdName = "recordidname";
	    public static readonly string AutomaticPin = "automaticpin";
	    /// <summary>
	    /// The alias of the joined owner fullname in the formatted queries, not a table column.
	    /// </summary>
	    public static readonly string OwnerIdName = "ownerid_cwname";

	    /// <summary>
	    /// These two limits match the values checked in UserFavouriteRecord.ValidateMaxLength.
	    /// </summary>
	    public static readonly int RecordIdTableName_MaxLength = 128;
	    public static readonly int RecordIdName_MaxLength = 4000;
	    public static readonly int OwnerIdName_MaxLength = 200;
    }
}
