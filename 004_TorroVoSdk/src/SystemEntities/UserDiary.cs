/*
 * Typed wrapper over one row of the "userdiary" table, whose values live in the BusinessData base
 * class: every property here reads or writes a value stored under a lowercase column key, and the
 * class keeps no state of its own. Each of the ten columns it surfaces appears in four forms: a
 * read/write property, a read-only Previous getter, a HasChanged flag and an entry in the nested
 * Fields class. All four forms point at the same key string. Three reference columns also expose a
 * display name, which the base class keeps against the id column key. GetFieldNames supplies the
 * full column list, which includes creation, modification and ownership columns that have no typed
 * property here.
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
    /// DataContract marks the type for data-contract serialization, but every column property below
    /// carries IgnoreDataMember, so none of the properties declared in this class becomes a
    /// contract member.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract]
    public class UserDiary : BusinessData
    {
        /// <summary>
        /// The table and key names are constants so that queries and other code can refer to them.
        /// The constructor passes the same two strings as literals, so renaming either one means
        /// changing both places.
        /// </summary>
        public const string DatabaseTableName = "userdiary";
        public const string DatabasePrimaryKeyName = "userdiaryid";
        
        /// <summary>
        /// Builds a new array on every call, so a caller may sort or edit the result without
        /// affecting later calls. The seventeen entries are the ten typed columns, the primary key,
        /// and six columns with no property here: createdby, createdon, modifiedby, modifiedon,
        /// ownerid and owningbusinessunitid.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "adhocuserdiaryid",
                "applicantid",
                "createdby",
                "createdon",
                "deleted",
                "enddate",
                "inactive",
                "minutesfrom",
                "minutesto",
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "startdate",
                "systemuserid",
                DatabasePrimaryKeyName,
                "userworkscheduleid",
            };
        }
        
        /// <summary>
        /// Hands the table name and primary-key name to the base class; these literals equal
        /// DatabaseTableName and DatabasePrimaryKeyName.
        /// </summary>
        public UserDiary() : 
                base("userdiary", "userdiaryid")
        {
        }

        #region Field Properties
        
        /// <summary>
        /// Guid-valued columns are read through the base class's Guid getter. Other columns use the
        /// generic GetFieldValue, whose type argument must match the property's nullable type.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> AdHocUserDiaryId
        {
            get
            {
                return GetGuidValue("adhocuserdiaryid");
            }
            set
            {
                // The setter stores the value, null included, under the same key the getter reads.
                // That key must match its entries in GetFieldNames and Fields, because nothing
                // ties the three literals together.
                this["adhocuserdiaryid"] = value;
            }
        }

        [IgnoreDataMember]
        public System.Nullable<System.Guid> ApplicantId
        {
            get
            {
                return GetGuidValue("applicantid");
            }
            set
            {
                this["applicantid"] = value;
            }
        }
        
        /// <summary>
        /// A nullable bool has three states, and null is distinct from false. Test it with == true
        /// or == false, because reading .Value throws InvalidOperationException when no value is
        /// present.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> Deleted
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("deleted");
            }
            set
            {
                this["deleted"] = value;
            }
        }
        
        /// <summary>
        /// EndDate and StartDate are stored independently, and neither setter checks that the start
        /// comes before the end.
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
        /// MinutesFrom and MinutesTo are plain nullable ints with no range check in either setter,
        /// so any int value, negative included, is stored exactly as given.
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
        public System.Nullable<System.Guid> UserWorkScheduleId
        {
            get
            {
                return GetGuidValue("userworkscheduleid");
            }
            set
            {
                this["userworkscheduleid"] = value;
            }
        }
        
        /// <summary>
        /// The display name for the applicantid reference is read and written through the base
        /// class's reference-name helpers, keyed by the id column itself. There is no separate
        /// "applicantidname" entry in GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicantIdName
        {
            get
            {
                return GetReferenceFieldValueName("applicantid");
            }
            set
            {
                SetReferenceFieldValueName("applicantid", value);
            }
        }
        
        /// <summary>
        /// Same arrangement as ApplicantIdName: the name is held against the systemuserid key, not
        /// under a column of its own.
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
        /// The display name for the userworkscheduleid reference, also kept against the id column
        /// key.
        /// </summary>
        [IgnoreDataMember]
        public string UserWorkScheduleIdName
        {
            get
            {
                return GetReferenceFieldValueName("userworkscheduleid");
            }
            set
            {
                SetReferenceFieldValueName("userworkscheduleid", value);
            }
        }
        #endregion
        #region Previous Field Properties
        /// <summary>
        /// Each Previous getter asks the base class for the earlier value of the same column key
        /// its current property uses. There is no setter, so these values can only change through
        /// the base class.
        /// </summary>
        public System.Nullable<System.Guid> PreviousAdHocUserDiaryId
        {
            get
            {
                return GetPreviousGuidValue("adhocuserdiaryid");
            }
        }

        public System.Nullable<System.Guid> PreviousApplicantId
        {
            get
            {
                return GetPreviousGuidValue("applicantid");
            }
        }
        
        /// <summary>
        /// Reads the earlier display name with the reference-name helper rather than the Guid
        /// helper, so it returns a string and not the earlier id.
        /// </summary>
        public string PreviousApplicantIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("applicantid");
            }
        }
        
        public System.Nullable<bool> PreviousDeleted
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("deleted");
            }
        }
        
        public System.Nullable<System.DateTime> PreviousEndDate
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<System.DateTime>>("enddate");
            }
        }
        
        public System.Nullable<bool> PreviousInactive
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("inactive");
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
        
        public System.Nullable<System.Guid> PreviousUserWorkScheduleId
        {
            get
            {
                return GetPreviousGuidValue("userworkscheduleid");
            }
        }
        
        public string PreviousUserWorkScheduleIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("userworkscheduleid");
            }
        }
        
        #endregion

        #region Field Has Changed Properties
        
        /// <summary>
        /// Each flag passes its column key to the base class's HasChanged, so what it reports
        /// depends entirely on the change tracking the base class keeps for that key.
        /// </summary>
        public bool AdHocUserDiaryIdHasChanged
        {
            get { return HasChanged("adhocuserdiaryid"); }
        }
        
        public bool ApplicantIdHasChanged
        {
            get { return HasChanged("applicantid"); }
        }
        
        public bool DeletedHasChanged
        {
            get { return HasChanged("deleted"); }
        }
        
        public bool EndDateHasChanged
        {
            get { return HasChanged("enddate"); }
        }
        
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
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
        
        public bool UserWorkScheduleIdHasChanged
        {
            get { return HasChanged("userworkscheduleid"); }
        }
        
        #endregion

        #region Field Name Static
        
        /// <summary>
        /// Column-name strings for building queries or indexer lookups without repeating literals.
        /// They are static readonly rather than const, so they cannot serve as switch case labels
        /// or attribute arguments. Only the ten typed columns are listed, not the primary key or
        /// the audit and ownership columns.
        /// </summary>
        public static class Fields
        {
            public static readonly string AdHocUserDiaryId = "adhocuserdiaryid";
            public static readonly string ApplicantId = "applicantid";
            public static readonly string Deleted = "deleted";
            public static readonly string EndDate = "enddate";
            public static readonly string Inactive = "inactive";
            public static readonly string MinutesFrom = "minutesfrom";
            public static readonly string MinutesTo = "minutesto";
            public static readonly string StartDate = "startdate";
            public static readonly string SystemUserId = "systemuserid";
            public static readonly string UserWorkScheduleId = "userworkscheduleid";
        }

        #endregion
    }
}
