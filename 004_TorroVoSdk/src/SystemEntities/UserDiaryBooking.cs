/*
 * Typed wrapper over one row of the "userdiarybooking" table, with the same pattern as the diary
 * class: properties read and write values the BusinessData base holds under lowercase column keys.
 * Each column also has a Previous getter, a HasChanged flag and a Fields entry, all naming the
 * same key. systemuserid and userdiaryid are reference columns whose display names come from the
 * base class's reference helpers. linkedrecordid is a multi-lookup: besides the Guid, it carries a
 * display value and the name of the table it points into, and both are stored against the
 * linkedrecordid key. The booked, free, inactive and unavailable flags are independent nullable
 * columns, and nothing here keeps them mutually exclusive.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The type is a data contract, but every column property is excluded with IgnoreDataMember, so
    /// the properties declared here add no contract members.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract]
    public class UserDiaryBooking : BusinessData
    {
        /// <summary>
        /// The constructor repeats these two strings as literals, so changing one means changing
        /// both.
        /// </summary>
        public const string DatabaseTableName = "userdiarybooking";
        public const string DatabasePrimaryKeyName = "userdiarybookingid";
        
        /// <summary>
        /// Builds a new array on each call, with twenty entries: the eleven typed columns, the
        /// primary key, and six audit and ownership columns. It also lists linkedrecordidname and
        /// linkedrecordidtablename, which the properties below reach through the linkedrecordid key
        /// rather than under those names.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "booked",
                "createdby",
                "createdon",
                "enddate",
                "free",
                "inactive",
                "linkedrecordid",
                "linkedrecordidname",
                "linkedrecordidtablename",
                "minutesfrom",
                "minutesto",
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "startdate",
                "systemuserid",
                "unavailable",
                DatabasePrimaryKeyName,
                "userdiaryid",
            };
        }
        
        /// <summary>
        /// Passes the same table and key names as the constants above to the base class.
        /// </summary>
        public UserDiaryBooking() : 
                base("userdiarybooking", "userdiarybookingid")
        {
        }

        #region Field Properties
        
        /// <summary>
        /// Booked, Free and Unavailable are separate nullable bools, so a row can hold any mix of
        /// true, false and null across them. Code that classifies a booking has to decide what null
        /// means for each flag.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> Booked
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("booked");
            }
            set
            {
                this["booked"] = value;
            }
        }
        
        /// <summary>
        /// EndDate and StartDate are stored independently, and no setter here checks their order.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return GetFieldValue<System.Nullable<System.DateTime>>("enddate");
            }
            set
            {
                this["enddate"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<bool> Free
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("free");
            }
            set
            {
                this["free"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        
        /// <summary>
        /// Only the Guid of the linked record is stored under this key. Which table that record
        /// belongs to is kept by LinkedRecordIdTableName, so the Guid alone does not say what kind
        /// of record it is.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> LinkedRecordId
        {
            get
            {
                return GetGuidValue("linkedrecordid");
            }
            set
            {
                // This setter writes only the Guid. In this class it does not touch the display
                // value or table name held for the same key.
                this["linkedrecordid"] = value;
            }
        }
        
        /// <summary>
        /// MinutesFrom and MinutesTo accept any int, negative included, because neither setter
        /// checks the range.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> MinutesFrom
        {
            get
            {
                return GetFieldValue<System.Nullable<int>>("minutesfrom");
            }
            set
            {
                this["minutesfrom"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<int> MinutesTo
        {
            get
            {
                return GetFieldValue<System.Nullable<int>>("minutesto");
            }
            set
            {
                this["minutesto"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return GetFieldValue<System.Nullable<System.DateTime>>("startdate");
            }
            set
            {
                this["startdate"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.Guid> SystemUserId
        {
            get
            {
                return GetGuidValue("systemuserid");
            }
            set
            {
                this["systemuserid"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<bool> Unavailable
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("unavailable");
            }
            set
            {
                this["unavailable"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.Guid> UserDiaryId
        {
            get
            {
                return GetGuidValue("userdiaryid");
            }
            set
            {
                this["userdiaryid"] = value;
            }
        }

        /// <summary>
        /// The display text for the multi-lookup is read and written with the multilookup helpers,
        /// not the reference-name helpers that systemuserid and userdiaryid use.
        /// </summary>
        [IgnoreDataMember]
        public string LinkedRecordIdName
        {
            get
            {
                return GetMultilookupDisplayValue("linkedrecordid");
            }
            set
            {
                SetMultilookupDisplayValue("linkedrecordid", value);
            }
        }

        /// <summary>
        /// The name of the table that holds the linked record. It is also stored against the
        /// linkedrecordid key, through the business-object-name helpers.
        /// </summary>
        [IgnoreDataMember]
        public string LinkedRecordIdTableName
        {
            get
            {
                return GetMultilookupBusinessObjectName("linkedrecordid");
            }
            set
            {
                SetMultilookupBusinessObjectName("linkedrecordid", value);
            }
        }
        
        /// <summary>
        /// The display name for systemuserid, kept by the base class against the id key.
        /// </summary>
        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get
            {
                return GetReferenceFieldValueName("systemuserid");
            }
            set
            {
                SetReferenceFieldValueName("systemuserid", value);
            }
        }
        
        /// <summary>
        /// The display name for the userdiaryid reference, read and written the same way.
        /// </summary>
        [IgnoreDataMember]
        public string UserDiaryIdName
        {
            get
            {
                return GetReferenceFieldValueName("userdiaryid");
            }
            set
            {
                SetReferenceFieldValueName("userdiaryid", value);
            }
        }
        #endregion
        #region Previous Field Properties
        
        /// <summary>
        /// Each Previous getter asks the base class for the earlier value of the same key its
        /// current property uses. They are read-only.
        /// </summary>
        public System.Nullable<bool> PreviousBooked
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("booked");
            }
        }
        
        public System.Nullable<System.DateTime> PreviousEndDate
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<System.DateTime>>("enddate");
            }
        }
        
        public System.Nullable<bool> PreviousFree
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("free");
            }
        }
        
        public System.Nullable<bool> PreviousInactive
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("inactive");
            }
        }

        public System.Nullable<System.Guid> PreviousLinkedRecordId
        {
            get
            {
                return GetPreviousGuidValue("linkedrecordid");
            }
        }

        /// <summary>
        /// The earlier multi-lookup display value and, in the next property, the earlier table
        /// name. Both come from the Previous multilookup helpers on the linkedrecordid key.
        /// </summary>
        public string PreviousLinkedRecordIdName
        {
            get
            {
                return GetPreviousMultilookupDisplayValue("linkedrecordid");
            }
        }

        public string PreviousLinkedRecordIdTableName
        {
            get
            {
                return GetPreviousMultilookupBusinessObjectName("linkedrecordid");
            }
        }
        
        public System.Nullable<int> PreviousMinutesFrom
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<int>>("minutesfrom");
            }
        }
        
        public System.Nullable<int> PreviousMinutesTo
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<int>>("minutesto");
            }
        }
        
        public System.Nullable<System.DateTime> PreviousStartDate
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<System.DateTime>>("startdate");
            }
        }
        
        public System.Nullable<System.Guid> PreviousSystemUserId
        {
            get
            {
                return GetPreviousGuidValue("systemuserid");
            }
        }
        
        public string PreviousSystemUserIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("systemuserid");
            }
        }
        
        public System.Nullable<bool> PreviousUnavailable
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("unavailable");
            }
        }
        
        public System.Nullable<System.Guid> PreviousUserDiaryId
        {
            get
            {
                return GetPreviousGuidValue("userdiaryid");
            }
        }
        
        public string PreviousUserDiaryIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("userdiaryid");
            }
        }
        
        #endregion

        #region Field Has Changed Properties
        
        /// <summary>
        /// Each flag passes its column key to the base class's HasChanged and reports whatever
        /// change tracking the base class keeps for it.
        /// </summary>
        public bool BookedHasChanged
        {
            get { return HasChanged("booked"); }
        }
        
        public bool EndDateHasChanged
        {
            get { return HasChanged("enddate"); }
        }
        
        public bool FreeHasChanged
        {
            get { return HasChanged("free"); }
        }
        
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        /// <summary>
        /// Only the linkedrecordid key is checked, so no separate flag reports a change to the
        /// display value or the table name.
        /// </summary>
        public bool LinkedRecordIdHasChanged
        {
            get { return HasChanged("linkedrecordid"); }
        }
        
        public bool MinutesFromHasChanged
        {
            get { return HasChanged("minutesfrom"); }
        }
        
        public bool MinutesToHasChanged
        {
            get { return HasChanged("minutesto"); }
        }
        
        public bool StartDateHasChanged
        {
            get { return HasChanged("startdate"); }
        }
        
        public bool SystemUserIdHasChanged
        {
            get { return HasChanged("systemuserid"); }
        }
        
        public bool UnavailableHasChanged
        {
            get { return HasChanged("unavailable"); }
        }
        
        public bool UserDiaryIdHasChanged
        {
            get { return HasChanged("userdiaryid"); }
        }
        
        #endregion

        #region Field Name Static
        
        /// <summary>
        /// Lists the eleven typed column keys. The primary key and the linkedrecordidname and
        /// linkedrecordidtablename entries from GetFieldNames are not included.
        /// </summary>
        public static class Fields
        {
            public static readonly string Booked = "booked";
            public static readonly string EndDate = "enddate";
            public static readonly string Free = "free";
            public static readonly string Inactive = "inactive";
            public static readonly string LinkedRecordId = "linkedrecordid";
            public static readonly string MinutesFrom = "minutesfrom";
            public static readonly string MinutesTo = "minutesto";
            public static readonly string StartDate = "startdate";
            public static readonly string SystemUserId = "systemuserid";
            public static readonly string Unavailable = "unavailable";
            public static readonly string UserDiaryId = "userdiaryid";
        }

        #endregion
    }
}
