/*
 * Exposes one userdevice row as typed properties over the BusinessData field store, plus helpers
 * that return its two stored dates in a user's local time. Every property reads and writes through
 * the Fields constants. The osid picklist column also has display-name and code accessors, and
 * systemuserid has a display-name accessor. GetFieldNames lists every column, including audit
 * columns with no typed property. The two RetriveByIdQuery overloads and RetriveMultipleQuery
 * build queries over that list or over a subset chosen by the caller.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the record of the user devices.
    /// </summary>
    [DataContract]
    public class UserDevice : BusinessData
    {
        public const string DatabaseTableName = "userdevice";
        public const string DatabasePrimaryKeyName = "userdeviceid";
        /// <summary>
        /// PrimaryFieldName names the same column as Fields.Name.
        /// </summary>
        public const string PrimaryFieldName = "name";
        /// <summary>
        /// Constructor.
        /// </summary>
        public UserDevice() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public Boolean? Approved
        {
            get
            {
                // Nullable Boolean flags such as Approved return null when the field is unset
                // rather than false.
                return (Boolean?)this.GetFieldValue<Boolean?>(Fields.Approved);
            }
            set
            {
                this[Fields.Approved] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? CanWorkOffline
        {
            get
            {
                return (Boolean?)this.GetFieldValue<Boolean?>(Fields.CanWorkOffline);
            }
            set
            {
                this[Fields.CanWorkOffline] = value;
            }
        }

        [IgnoreDataMember]
        public string DeviceId
        {
            get
            {
                // DeviceId is a string column, distinct from the Guid primary key userdeviceid.
                return this.GetFieldValue<string>(Fields.DeviceId);
            }
            set
            {
                this[Fields.DeviceId] = value;
            }
        }

        [IgnoreDataMember]
        public string DeviceInfo
        {
            get
            {
                return this.GetFieldValue<string>(Fields.DeviceInfo);
            }
            set
            {
                this[Fields.DeviceInfo] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? FullSyncRequired
        {
            get
            {
                return (Boolean?)this.GetFieldValue<Boolean?>(Fields.FullSyncRequired);
            }
            set
            {
                this[Fields.FullSyncRequired] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get
            {
                return (Boolean?)this.GetFieldValue<Boolean?>(Fields.Inactive);
            }
            set
            {
                this[Fields.Inactive] = value;
            }
        }

        [IgnoreDataMember]
        public string LastAccessToken
        {
            get
            {
                return this.GetFieldValue<string>(Fields.LastAccessToken);
            }
            set
            {
                this[Fields.LastAccessToken] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? LastLoginDate
        {
            get
            {
                // Returns the date exactly as stored; use GetLocalLastLoginDate or its formatted
                // form for the user's local time.
                return (DateTime?)this.GetFieldValue<DateTime?>(Fields.LastLoginDate);
            }
            set
            {
                this[Fields.LastLoginDate] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? LastSyncDate
        {
            get
            {
                // Returns the stored date; GetLocalLastSyncDate and GetFormattedLocalLastSyncDate
                // give the user's local time.
                return (DateTime?)this.GetFieldValue<DateTime?>(Fields.LastSyncDate);
            }
            set
            {
                this[Fields.LastSyncDate] = value;
            }
        }

        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return this.GetFieldValue<string>(Fields.Name);
            }
            set
            {
                this[Fields.Name] = value;
            }
        }

        [IgnoreDataMember]
        public int? OSId
        {
            get
            {
                // OSId holds the int picklist value, and OSIdName and OSIdCode give its label and
                // code.
                return (int?)this.GetFieldValue<int?>(Fields.OSId);
            }
            set
            {
                this[Fields.OSId] = value;
            }
        }

        [IgnoreDataMember]
        public string OSVersion
        {
            get
            {
                return this.GetFieldValue<string>(Fields.OSVersion);
            }
            set
            {
                this[Fields.OSVersion] = value;
            }
        }

        [IgnoreDataMember]
        public Decimal? ScreenSize
        {
            get
            {
                // The screen size is read as a nullable decimal.
                return (Decimal?)this.GetFieldValue<Decimal?>(Fields.ScreenSize);
            }
            set
            {
                this[Fields.ScreenSize] = value;
            }
        }

        [IgnoreDataMember]
        public Guid? SystemUserId
        {
            get
            {
                // The owning user's id is read through GetGuidValue, and SystemUserIdName gives
                // that user's display name.
                return GetGuidValue(Fields.SystemUserId);
            }
            set
            {
                this[Fields.SystemUserId] = value;
            }
        }

        [IgnoreDataMember]
        public string OSIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(Fields.OSId);
            }
            set
            {
                this.SetReferenceFieldValueName(Fields.OSId, value);
            }
        }

        [IgnoreDataMember]
        public string OSIdCode
        {
            get
            {
                // This property has no setter because the code is derived by GetPickListCode from
                // the current osid value.
                return this.GetPickListCode(Fields.OSId);
            }
        }

        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(Fields.SystemUserId);
            }
            set
            {
                this.SetReferenceFieldValueName(Fields.SystemUserId, value);
            }
        }

        public DateTime? GetLocalLastSyncDate(IUserSetting userSetting)
        {
            // Passes the lastsyncdate column and the user's settings to GetLocalDateTimeValue,
            // which does the conversion.
            return this.GetLocalDateTimeValue(Fields.LastSyncDate, userSetting);
        }

        public string GetFormattedLocalLastSyncDate(IUserSetting userSetting)
        {
            // Returns the same lastsyncdate value as text, formatted by
            // GetFormattedLocalDateTimeValue for the given user settings.
            return this.GetFormattedLocalDateTimeValue(Fields.LastSyncDate, userSetting);
        }

        public DateTime? GetLocalLastLoginDate(IUserSetting userSetting)
        {
            // The lastlogindate helpers follow the same pattern as the lastsyncdate helpers above.
            return this.GetLocalDateTimeValue(Fields.LastLoginDate, userSetting);
        }

        public string GetFormattedLocalLastLoginDate(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue(Fields.LastLoginDate, userSetting);
        }

        /// <summary>
        /// Gets the names of the fields to be retrieved.
        /// </summary>
        /// <returns>the names of the fields</returns>
        public static string[] GetFieldNames()
        {
            // Audit columns are listed as literals because Fields has no constants for them, and
            // the primary key userdeviceid is included.
            return new string[]
            {
                Fields.Approved,
                Fields.CanWorkOffline,
                "createdby",
                "createdon",
                Fields.DeviceId,
                Fields.DeviceInfo,
                Fields.FullSyncRequired,
                Fields.Inactive,
                Fields.LastAccessToken,
                Fields.LastLoginDate,
                Fields.LastSyncDate,
                "modifiedby",
                "modifiedon",
                Fields.Name,
                Fields.OSId,
                Fields.OSVersion,
                Fields.ScreenSize,
                Fields.SystemUserId,
                DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// Create the query to retrieve specific fields of the record.
        /// </summary>
        /// <param name="id">the identity of the record</param>
        /// <param name="fields">the collection of the field names to be retrieved.</param>
        /// <returns>the query object</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // Only the columns passed in fields are selected, so properties backed by other
            // columns stay unset on the loaded record.
            var query = new DataQuery(DatabaseTableName, fields);
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
            // Display-name data is included only when the caller sets includeDisplayNameData.
            query.IncludeDisplayNameData = includeDisplayNameData;
            // An equality condition on userdeviceid under an And filter selects the one device
            // with this id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // This override always requests every column from GetFieldNames and passes
            // includeFormattedData on as the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so the query is not narrowed to any rows.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// These lowercase column names are shared by the properties, GetFieldNames and the date
        /// helpers; they are static readonly fields, not constants.
        /// </summary>
        public static class Fields
        {
            public static readonly string Approved = "approved";
            public static readonly string CanWorkOffline = "canworkoffline";
            public static readonly string DeviceId = "deviceid";
            public static readonly string DeviceInfo = "deviceinfo";
            public static readonly string FullSyncRequired = "fullsyncrequired";
            public static readonly string Inactive = "inactive";
            public static readonly string LastAccessToken = "lastaccesstoken";
            public static readonly string LastLoginDate = "lastlogindate";
            public static readonly string LastSyncDate = "lastsyncdate";
            public static readonly string Name = "name";
            public static readonly string OSId = "osid";
            public static readonly string OSVersion = "osversion";
            public static readonly string ScreenSize = "screensize";
            public static readonly string SystemUserId = "systemuserid";
        }
    }
}
