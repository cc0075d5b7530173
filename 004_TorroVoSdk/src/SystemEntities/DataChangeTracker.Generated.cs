using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Data changes tracker records for system process data changes.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataChangeTracker : BusinessData
    {

        #region Constructors
        /// <summary>
        /// DataChangeTracker
        /// </summary>
        public DataChangeTracker() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Metadata Initialization

        /// <summary>
        /// Get the list of selectable fields.
        /// </summary>
        /// <returns>List of field names.</returns>
        private string[] GetFields()
        {
            // Default columns for a change entry: which record changed, in which table, what kind
            // of change and by which user. The creation time is not included here.
            return new string[] {
            DatabasePrimaryKeyName,
            "changetype",
            "recordid",
            "recordidtablename",
            "userid"
            };
        }

        /// <summary>
        /// Get the list of all fields, these fields are returned when flag is enabled in request.
        /// </summary>
        /// <returns>List of field names.</returns>
        private string[] GetAllFields()
        {
            // The full list adds only createdon, the time the change was logged. Paged lists
            // always include it, and ID lookups include it only with formatted data.
            return new string[] {
            "changetype",
            "createdon",
            DatabasePrimaryKeyName,
            "recordid",
            "recordidtablename",
            "userid"
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Database Table Name of business data.
        /// </summary>
        public new const string DatabaseTableName = "datachangetracker";

        /// <summary>
        /// Primary key name of business data.
        /// </summary>
        public new const string DatabasePrimaryKeyName = "datachangetrackerid";

        /// <summary>
        /// Record ID
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> RecordId 
        {
            get
            {
                // Guid columns are read through GetGuidValue rather than GetFieldValue, so
                // conversion of the stored value is handled by the base record.
                return GetGuidValue("recordid");
            }
            set
            {
                this["recordid"] = value;
            }
        }

        /// <summary>
        /// Record ID Table Name
        /// </summary>
        [IgnoreDataMember]
        public string RecordIdTableName 
        {
            get
            {
                // Names the table that RecordId belongs to, since a RecordId alone does not say
                // which table it refers to. DataChangeTrackerProperties caps it at 128 characters.
                return GetFieldValue<string>("recordidtablename");
            }
            set
            {
                this["recordidtablename"] = value;
            }
        }

        /// <summary>
        /// Change Type
        /// </summary>
        [IgnoreDataMember]
        public Nullable<int> ChangeType 
        {
            get
            {
                // ChangeType is a nullable integer code. An entry read without this column shows
                // null, not zero.
                return GetFieldValue<Nullable<int>>("changetype");
            }
            set
            {
                this["changetype"] = value;
            }
        }

        /// <summary>
        /// User ID
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> UserId 
        {
            get
            {
                return GetGuidValue("userid");
            }
            set
            {
                this["userid"] = value;
            }
        }

        /// <summary>
        /// Returns true if RecordId has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool RecordIdHasChanged
        {
            get
            {
                return HasChanged("recordid");
            }
        }

        /// <summary>
        /// Returns true if RecordIdTableName has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool RecordIdTableNameHasChanged
        {
            get
            {
                return HasChanged("recordidtablename");
            }
        }

        /// <summary>
        /// Returns true if ChangeType has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ChangeTypeHasChanged
        {
            get
            {
                return HasChanged("changetype");
            }
        }

        /// <summary>
        /// Returns true if UserId has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UserIdHasChanged
        {
            get
            {
                return HasChanged("userid");
            }
        }

        /// <summary>
        /// Gets the old value of the RecordId field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<Guid> RecordIdOldValue
        {
            get
            {
                // Previous values of Guid columns also go through the Guid-specific reader, to
                // match how the current value is read.
                return GetPreviousGuidValue("recordid");
            }
        }

        /// <summary>
        /// Gets the old value of the RecordIdTableName field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string RecordIdTableNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("recordidtablename");
            }
        }

        /// <summary>
        /// Gets the old value of the ChangeType field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<int> ChangeTypeOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<int>>("changetype");
            }
        }

        /// <summary>
        /// Gets the old value of the UserId field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<Guid> UserIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("userid");
            }
        }

        /// <summary>
        /// Returns true if RecordId has value.
        /// </summary>
        public bool ShouldSerializeRecordId()
        {
            // A null RecordId is left out of Json.NET output instead of being written as null.
            return RecordId != null;
        }

        /// <summary>
        /// Returns true if ChangeType has value.
        /// </summary>
        public bool ShouldSerializeChangeType()
        {
            return ChangeType != null;
        }

        /// <summary>
        /// Returns true if UserId has value.
        /// </summary>
        public bool ShouldSerializeUserId()
        {
            return UserId != null;
        }
        #endregion

        #region Query Methods

        /// <summary>
        /// Constructs the query to retrieve DataChangeTracker by its ID.
        /// </summary>
        /// <param name="id">The ID to search for.</param>
        /// <param name="includeFormattedData">if set to <c>true</c> then include formatted data.</param>
        /// <returns>
        /// The new query object.
        /// </returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // An ID lookup returns the default columns only, so createdon is absent unless
            // includeFormattedData is true.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
            }

            query.AddThisTableCondition(
                DatabasePrimaryKeyName,
                LorvoVia.Foundation.Enums.ConditionOperatorType.Equal,
                id);

            return query;
        }

        /// <summary>
        /// Constructs the query to retrieve DataChangeTracker records.
        /// </summary>
        /// <returns>
        /// The new query object.
        /// </returns>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
        }

        /// <summary>
        /// Creates data query based on <see cref="RetrieveMultipleRequest"/>.
        /// </summary>
        /// <param name="request">Request object.</param>
        /// <returns>Query to retrive multiple records.</returns>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Request-driven lists always use the full column set, so createdon is always
            // returned.
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // A null UsePaging counts as no paging. When it is true, PageNumber and RecordsPerPage
            // must both have values, or Value throws.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace any existing orders, and the primary key is then
            // appended as the final tie-breaker. This keeps paged results in a stable order even
            // when many entries share a sort value such as the same user.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // clear up default order by primary key.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            return query;
        }

        #endregion

        /// <summary>
        /// Called before deserialization to initialize specific properties.
        /// </summary>
        /// <param name="c">The context.</param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // The constructor does not run during data contract deserialization, so the table and
            // key names are restored here. They must stay equal to the constants in
            // DataChangeTrackerProperties.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}
