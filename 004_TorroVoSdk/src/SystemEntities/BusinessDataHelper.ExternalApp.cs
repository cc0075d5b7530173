/*
 * Maps rows of the userrecentrecord table, each linking an owner to another record by its id,
 * display name and table name, and builds the queries that load them. UserRecentRecordProperties
 * holds the same column names and length limits as static values for callers. Each column property
 * reads and writes its value through the BusinessData base, keyed by the lowercase column name,
 * and the HasChanged and OldValue members pass the same names to the base change tracking. The
 * query builders return DataQuery objects for one record or a list and can join systemuser to get
 * the owner's full name. On create, SetCoreValues makes the calling user the owner.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Every column property in this class carries IgnoreDataMember, so none of them is written as
    /// a data member of its own.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class UserRecentRecord : BusinessData
    {
        // Define table name and fields as a string constant.
        public const string DatabaseTableName = "userrecentrecord";
        public const string DatabasePrimaryKeyName = "userrecentrecordid";
        /// <summary>
        /// Returns list of table fields, which will be used for Get BO using Primary key.
        /// </summary>
        private string[] GetFields() => new string[] {
            DatabasePrimaryKeyName,
            "ownerid",
            "recordid",
            "recordidname",
            "recordidtablename",
        };

        /// <summary>
        /// Returns list of table fields, which will be used to retrieve all the entity fields.
        /// </summary>
        private string[] GetAllFields() => new string[] {
            "createdon",
            "ownerid",
            "recordid",
            "recordidname",
            "recordidtablename",
            DatabasePrimaryKeyName
        };

        public UserRecentRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        ///<summary>Gets or sets owner Id.</summary>   
        [IgnoreDataMember]
        public Guid? OwnerId
        {
            // SetCoreValues below overwrites this with the calling user's id when the record is
            // created.
            get { return this.GetGuidValue("ownerid"); }
            set { this["ownerid"] = value; }
        }

        ///<summary>Gets or sets regarding record. ID of the regarding record.</summary>   
        [IgnoreDataMember]
        public Guid? RecordId
        {
            get { return this.GetGuidValue("recordid"); }
            set { this["recordid"] = value; }
        }

        ///<summary>Gets or sets regarding record table name. Table name of the portal BO.</summary>   
        [IgnoreDataMember]
        public string RecordIdTableName
        {
            // ValidateMaxLength caps RecordIdTableName at 128 characters and RecordIdName at 4000,
            // the same limits as the constants in UserRecentRecordProperties.
            get { return GetFieldValue<string>("recordidtablename"); }
            set { this["recordidtablename"] = value; }
        }

        ///<summary>Gets or sets regarding record name. Name of the regarding record.</summary>   
        [IgnoreDataMember]
        public string RecordIdName
        {
            get { return GetFieldValue<string>("recordidname"); }
            set { this["recordidname"] = value; }
        }

        /// <summary>
        /// The HasChanged and OldValue members look up columns by name, so each name must match the
        /// one its property's setter writes, or they report on a different column.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OwnerIdHasChanged => HasChanged("ownerid");

        [System.Xml.Serialization.XmlIgnore]
        public bool RecordIdHasChanged => HasChanged("recordid");

        [System.Xml.Serialization.XmlIgnore]
        public bool RecordIdTableNameHasChanged => HasChanged("recordidtablename");

        [System.Xml.Serialization.XmlIgnore]
        public bool RecordIdNameHasChanged => HasChanged("recordidname");

        [System.Xml.Serialization.XmlIgnore]
        public Guid? OwnerIdOldValue => GetPreviousGuidValue("ownerid");

        [System.Xml.Serialization.XmlIgnore]
        public Guid? RecordIdOldValue => GetPreviousGuidValue("recordid");

        [System.Xml.Serialization.XmlIgnore]
        public string RecordIdTableNameOldValue => GetPreviousFieldValue<string>("recordidtablename");

        [System.Xml.Serialization.XmlIgnore]
        public string RecordIdNameOldValue => GetPreviousFieldValue<string>("recordidname");
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming pattern leave out OwnerId and
        /// RecordId when they hold no value.
        /// </summary>
        public bool ShouldSerializeOwnerId() => this.OwnerId.HasValue;
        public bool ShouldSerializeRecordId() => this.RecordId.HasValue;

        ///<summary>Gets or sets owner name. Set ID to lookup field systemuser, sets Name to lookup field Full Name.</summary>        
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string OwnerIdName
        {
            // The queries below return the owner's fullname from systemuser under the alias
            // ownerid_cwname, the same name that UserRecentRecordProperties.OwnerIdName holds.
            get { return GetReferenceFieldValueName("ownerid"); }
            set { SetReferenceFieldValueName("ownerid", value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OwnerIdNameHasChanged => HasReferenceFieldValueNameChanged("ownerid");

        [System.Xml.Serialization.XmlIgnore]
        public string OwnerIdNameOldValue => GetPreviousReferenceFieldValueName("ownerid");


        /// <summary>
        /// Selects only the GetFields columns when includeFormattedData is false. When it is true,
        /// the GetAllFields set, which also has createdon, is added and systemuser is left-joined
        /// on ownerid. Because the join is a left join, a record whose owner has no matching user
        /// is still returned, without a name.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
            };

            if (includeFormattedData)
            {
                dataQuery.AddThisTableFields(GetAllFields());
                /* fullname joined from systemuser on ownerid systemuser.systemuserid */
                dataQuery.Fields.Add(new DataField("fullname", "systemuserownerid", "ownerid_cwname"));
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "ownerid", Enums.JoinOperator.LeftJoin, "systemuserownerid", false);
            }

            // The key condition goes into the And filter created above in both cases, so at most
            // the record with this id matches.
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.IsEqualTo, id);

            return dataQuery;
        }

        /// <summary>
        /// Returns an unfiltered query over the GetFields columns, with no paging, sorting or owner
        /// name join.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
            };
            return dataQuery;
        }

        internal override DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
            };
            // IncludeFormattedData is nullable, and null counts as false, so the systemuser join
            // is skipped.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                /* fullname joined from systemuser on ownerid systemuser.systemuserid */
                dataQuery.Fields.Add(new DataField("fullname", "systemuserownerid", "ownerid_cwname"));
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "ownerid", Enums.JoinOperator.LeftJoin, "systemuserownerid", false);
            }
            // PageNumber and RecordsPerPage are read with .Value, so both must be given whenever
            // UsePaging is set.
            if (request.UsePaging)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // The caller's sort options replace any existing orders instead of being added to
            // them.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // The primary key, descending, is always added last. With no sort options it is the
            // only order. With a caller sort on createdon ascending, the orders become createdon
            // ascending and then userrecentrecordid descending, so rows with equal createdon keep
            // a fixed order from page to page.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Descending);
            return dataQuery;
        }

        /// <summary>
        /// ParameterHandler throws a validation error when RecordIdTableName is longer than 128
        /// characters or RecordIdName is longer than 4000.
        /// </summary>
        private void ValidateMaxLength()
        {
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(RecordIdTableName, "RecordIdTableName", "Validation", 128);
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(RecordIdName, "RecordIdName", "Validation", 4000);
        }

        /// <summary>
        /// Data contract deserialization builds the object without running its constructor, so the
        /// table and key names the constructor would give the base are set here before any members
        /// are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        // create userrecentrecord with owner as the logged in user
        internal override void SetCoreValues(Guid userId, string userFullName, Enums.AuditOperation operation)
        {
            // Only a create changes anything. The owner becomes the calling user whatever was set
            // before, and the column is flagged as changed. The record is then marked as not valid
            // for update, and its timestamps are set. Any other operation leaves the record
            // unchanged.
            if (operation == Enums.AuditOperation.Create)
            {
                this.OwnerId = userId;
                SetChanged("ownerid", true);
                this.IsValidRecordForUpdate = false;
                SetTimeStampValues(operation);
            }
        }
    }

    /// <summary>
    /// OwnerIdName is the alias the queries above use for the joined owner fullname, not a column
    /// of the userrecentrecord table.
    /// </summary>
    public static class UserRecentRecordProperties
    {
        public static readonly string DatabaseTableName = "userrecentrecord";
        public static readonly string DatabasePrimaryKeyName = "userrecentrecordid";
        public static readonly string OwnerId = "ownerid";
        public static readonly string RecordId = "recordid";
        public static readonly string RecordIdTableName = "recordidtablename";
        public static readonly string RecordIdName = "recordidname";
        public static readonly string OwnerIdName = "ownerid_cwname";
        public static readonly int RecordIdTableName_MaxLength = 128;
        public static readonly int RecordIdName_MaxLength = 4000;
        public static readonly int OwnerIdName_MaxLength = 200;
    }
}
