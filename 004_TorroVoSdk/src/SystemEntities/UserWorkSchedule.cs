namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// A data-contract class whose typed properties all carry IgnoreDataMember, so serialization
    /// only sees what the LorvoVia base class exposes; field values travel through the base
    /// indexer, not through these properties.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class UserWorkSchedule : BusinessData {
        /// <summary>
        /// Gets the database table name.
        /// </summary>
        public const string DatabaseTableName = "userworkschedule";

        /// <summary>
        /// Gets the database primary key name.
        /// </summary>
        public const string DatabasePrimaryKeyName = "userworkscheduleid";

        /// <summary>
        /// Gets the primary field name.
        /// </summary>
        public const string PrimaryFieldName = "title";
        
        /// <summary>
        /// All database columns.
        /// </summary>
        public static new string[] GetFieldNames() {return new string[] {"adhoc", "applicantid", "availabilitytypesid", "createdby", "createdon", "enddate", "endtime", "inactive", "modifiedby", "modifiedon", "ownerid", "owningbusinessunitid", "recruitmentroleapplicationid", "recurrencepatternid", "startdate", "starttime", "systemuseremploymentcontractid", "systemuserid", PrimaryFieldName, "unavailable", DatabasePrimaryKeyName, "weeknumber"};}

        /// <summary>
        /// The table and key names are passed to the base, which uses them to address this record;
        /// renaming either constant changes which table and key column the record maps to.
        /// </summary>
        public UserWorkSchedule() : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// Gets or sets the DataTypes boolean value for adhoc.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public bool? AdHoc {
            // Returns null when the adhoc column holds no value, so a missing value and false stay
            // distinct; callers must not treat null as false without deciding to.
            get { return this.GetFieldValue<bool?>("adhoc"); }
            // Writes through the base indexer under the raw column name, so the key must match an
            // entry in GetFieldNames and in Fields or the value lands under a column that is not
            // listed.
            set { this["adhoc"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the SelectValue Guid value for applicantid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? ApplicantId {
            // Guid columns are read through GetGuidValue rather than GetFieldValue, unlike the
            // date, time, flag and number columns; keep that split when adding a reference column.
            get { return GetGuidValue("applicantid"); }
            // Sets only the id; the display text read by ApplicantIdName is held separately and is
            // not changed by this setter.
            set { this["applicantid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the Guid value for availabilitytypesid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? AvailabilityTypesId {
            get { return GetGuidValue("availabilitytypesid"); }
            set { this["availabilitytypesid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes date value for enddate.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.DateTime? EndDate {
            get { return this.GetFieldValue<System.DateTime?>("enddate"); }
            set { this["enddate"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes time value for endtime.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.TimeSpan? EndTime {
            get { return this.GetFieldValue<System.TimeSpan?>("endtime"); }
            set { this["endtime"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes boolean value for inactive.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public bool? Inactive {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the Guid value for recruitmentroleapplicationid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? RecruitmentRoleApplicationId {
            get { return GetGuidValue("recruitmentroleapplicationid"); }
            set { this["recruitmentroleapplicationid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the Guid value for recurrencepatternid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? recurrencepatternid {
            // This property, its Name, Previous and HasChanged members and the Fields entry keep
            // the lower-case column name as their member name; renaming them changes the public
            // member names seen by callers.
            get { return GetGuidValue("recurrencepatternid"); }
            set { this["recurrencepatternid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes date value for startdate.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.DateTime? StartDate {
            // StartDate and StartTime are separate nullable columns, so any one of them can be set
            // while its pair is null; code that combines date and time must handle each being
            // null.
            get { return this.GetFieldValue<System.DateTime?>("startdate"); }
            set { this["startdate"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes time value for starttime.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.TimeSpan? StartTime {
            get { return this.GetFieldValue<System.TimeSpan?>("starttime"); }
            set { this["starttime"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the Guid value for systemuseremploymentcontractid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? SystemUserEmploymentContractId {
            get { return GetGuidValue("systemuseremploymentcontractid"); }
            set { this["systemuseremploymentcontractid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the SelectValue Guid value for systemuserid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public System.Guid? SystemUserId {
            get { return GetGuidValue("systemuserid"); }
            set { this["systemuserid"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes String value for title.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string Title {
            get { return this.GetFieldValue<string>("title"); }
            set { this["title"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes boolean value for unavailable.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public bool? Unavailable {
            get { return this.GetFieldValue<bool?>("unavailable"); }
            set { this["unavailable"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the DataTypes integer value for weeknumber.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public int? WeekNumber {
            // Null means no week number is stored; zero is a distinct stored value.
            get { return this.GetFieldValue<int?>("weeknumber"); }
            set { this["weeknumber"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the SelectValue text value for applicantid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string ApplicantIdName {
            // Reads the display text stored against the applicantid reference, kept apart from the
            // Guid; it can disagree with ApplicantId if only one of the two was set.
            get {return GetReferenceFieldValueName("applicantid");}
            // Sets the text alone and leaves the applicantid Guid as it was.
            set {SetReferenceFieldValueName("applicantid", value);}
        }
        
        /// <summary>
        /// Gets or sets the Guid text value for availabilitytypesid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string AvailabilityTypesIdName {
            get {return GetReferenceFieldValueName("availabilitytypesid");}
            set {SetReferenceFieldValueName("availabilitytypesid", value);}
        }
        
        /// <summary>
        /// Gets or sets the Guid text value for recruitmentroleapplicationid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string RecruitmentRoleApplicationIdName {
            get {return GetReferenceFieldValueName("recruitmentroleapplicationid");}
            set {SetReferenceFieldValueName("recruitmentroleapplicationid", value);}
        }
        
        /// <summary>
        /// Gets or sets the Guid text value for recurrencepatternid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string recurrencepatternidName {
            get {return GetReferenceFieldValueName("recurrencepatternid");}
            set {SetReferenceFieldValueName("recurrencepatternid", value);}
        }
        
        /// <summary>
        /// Gets or sets the Guid text value for systemuseremploymentcontractid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string SystemUserEmploymentContractIdName {
            get {return GetReferenceFieldValueName("systemuseremploymentcontractid");}
            set {SetReferenceFieldValueName("systemuseremploymentcontractid", value);}
        }
        
        /// <summary>
        /// Gets or sets the SelectValue text value for systemuserid.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        public string SystemUserIdName {
            get {return GetReferenceFieldValueName("systemuserid");}
            set {SetReferenceFieldValueName("systemuserid", value);}
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes boolean value for adhoc.
        /// </summary>
        public bool? PreviousAdHoc {
            // Reads the value held before the current edit, from the base's previous-value store
            // rather than the current field; null here can mean the earlier value was empty.
            get { return GetPreviousFieldValue<bool?>("adhoc"); }
        }
        
        /// <summary>
        /// Gets the previous value of SelectValue Guid value for applicantid.
        /// </summary>
        public System.Guid? PreviousApplicantId {
            // Previous reference ids use GetPreviousGuidValue, in the same way current reference
            // ids use GetGuidValue.
            get {return GetPreviousGuidValue("applicantid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid value for availabilitytypesid.
        /// </summary>
        public System.Guid? PreviousAvailabilityTypesId {
            get {return GetPreviousGuidValue("availabilitytypesid");}
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes date value for enddate.
        /// </summary>
        public System.DateTime? PreviousEndDate {
            get { return GetPreviousFieldValue<System.DateTime?>("enddate"); }
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes time value for endtime.
        /// </summary>
        public System.TimeSpan? PreviousEndTime {
            get { return GetPreviousFieldValue<System.TimeSpan?>("endtime"); }
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes boolean value for inactive.
        /// </summary>
        public bool? PreviousInactive {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }
        
        /// <summary>
        /// Gets the previous value of Guid value for recruitmentroleapplicationid.
        /// </summary>
        public System.Guid? PreviousRecruitmentRoleApplicationId {
            get {return GetPreviousGuidValue("recruitmentroleapplicationid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid value for recurrencepatternid.
        /// </summary>
        public System.Guid? Previousrecurrencepatternid {
            get {return GetPreviousGuidValue("recurrencepatternid");}
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes date value for startdate.
        /// </summary>
        public System.DateTime? PreviousStartDate {
            get { return GetPreviousFieldValue<System.DateTime?>("startdate"); }
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes time value for starttime.
        /// </summary>
        public System.TimeSpan? PreviousStartTime {
            get { return GetPreviousFieldValue<System.TimeSpan?>("starttime"); }
        }
        
        /// <summary>
        /// Gets the previous value of Guid value for systemuseremploymentcontractid.
        /// </summary>
        public System.Guid? PreviousSystemUserEmploymentContractId {
            get {return GetPreviousGuidValue("systemuseremploymentcontractid");}
        }
        
        /// <summary>
        /// Gets the previous value of SelectValue Guid value for systemuserid.
        /// </summary>
        public System.Guid? PreviousSystemUserId {
            get {return GetPreviousGuidValue("systemuserid");}
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes String value for title.
        /// </summary>
        public string PreviousTitle {
            get { return GetPreviousFieldValue<string>("title"); }
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes boolean value for unavailable.
        /// </summary>
        public bool? PreviousUnavailable {
            get { return GetPreviousFieldValue<bool?>("unavailable"); }
        }
        
        /// <summary>
        /// Gets the previous value of DataTypes integer value for weeknumber.
        /// </summary>
        public int? PreviousWeekNumber {
            get { return GetPreviousFieldValue<int?>("weeknumber"); }
        }
        
        /// <summary>
        /// Gets the previous value of SelectValue text value for applicantid.
        /// </summary>
        public string PreviousApplicantIdName {
            // Previous display text comes from the base as well, so it reflects whatever text was
            // stored with the earlier reference.
            get {return GetPreviousReferenceFieldValueName("applicantid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid text value for availabilitytypesid.
        /// </summary>
        public string PreviousAvailabilityTypesIdName {
            get {return GetPreviousReferenceFieldValueName("availabilitytypesid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid text value for recruitmentroleapplicationid.
        /// </summary>
        public string PreviousRecruitmentRoleApplicationIdName {
            get {return GetPreviousReferenceFieldValueName("recruitmentroleapplicationid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid text value for recurrencepatternid.
        /// </summary>
        public string PreviousrecurrencepatternidName {
            get {return GetPreviousReferenceFieldValueName("recurrencepatternid");}
        }
        
        /// <summary>
        /// Gets the previous value of Guid text value for systemuseremploymentcontractid.
        /// </summary>
        public string PreviousSystemUserEmploymentContractIdName {
            get {return GetPreviousReferenceFieldValueName("systemuseremploymentcontractid");}
        }
        
        /// <summary>
        /// Gets the previous value of SelectValue text value for systemuserid.
        /// </summary>
        public string PreviousSystemUserIdName {
            get {return GetPreviousReferenceFieldValueName("systemuserid");}
        }
        
        /// <summary>
        /// Gets if the adhoc value was changed from the original value.
        /// </summary>
        public bool AdHocHasChanged {
            // Every HasChanged member asks the base about the raw column name, so the string must
            // match the one the setter writes under, or a change is never reported.
            get {return HasChanged("adhoc");}
        }
        
        /// <summary>
        /// Gets if the applicantid value was changed from the original value.
        /// </summary>
        public bool ApplicantIdHasChanged {
            get {return HasChanged("applicantid");}
        }
        
        /// <summary>
        /// Gets if the availabilitytypesid value was changed from the original value.
        /// </summary>
        public bool AvailabilityTypesIdHasChanged {
            get {return HasChanged("availabilitytypesid");}
        }
        
        /// <summary>
        /// Gets if the enddate value was changed from the original value.
        /// </summary>
        public bool EndDateHasChanged {
            get {return HasChanged("enddate");}
        }
        
        /// <summary>
        /// Gets if the endtime value was changed from the original value.
        /// </summary>
        public bool EndTimeHasChanged {
            get {return HasChanged("endtime");}
        }
        
        /// <summary>
        /// Gets if the inactive value was changed from the original value.
        /// </summary>
        public bool InactiveHasChanged {
            get {return HasChanged("inactive");}
        }
        
        /// <summary>
        /// Gets if the recruitmentroleapplicationid value was changed from the original value.
        /// </summary>
        public bool RecruitmentRoleApplicationIdHasChanged {
            get {return HasChanged("recruitmentroleapplicationid");}
        }
        
        /// <summary>
        /// Gets if the recurrencepatternid value was changed from the original value.
        /// </summary>
        public bool recurrencepatternidHasChanged {
            get {return HasChanged("recurrencepatternid");}
        }
        
        /// <summary>
        /// Gets if the startdate value was changed from the original value.
        /// </summary>
        public bool StartDateHasChanged {
            get {return HasChanged("startdate");}
        }
        
        /// <summary>
        /// Gets if the starttime value was changed from the original value.
        /// </summary>
        public bool StartTimeHasChanged {
            get {return HasChanged("starttime");}
        }
        
        /// <summary>
        /// Gets if the systemuseremploymentcontractid value was changed from the original value.
        /// </summary>
        public bool SystemUserEmploymentContractIdHasChanged {
            get {return HasChanged("systemuseremploymentcontractid");}
        }
        
        /// <summary>
        /// Gets if the systemuserid value was changed from the original value.
        /// </summary>
        public bool SystemUserIdHasChanged {
            get {return HasChanged("systemuserid");}
        }
        
        /// <summary>
        /// Gets if the title value was changed from the original value.
        /// </summary>
        public bool TitleHasChanged {
            get {return HasChanged("title");}
        }
        
        /// <summary>
        /// Gets if the unavailable value was changed from the original value.
        /// </summary>
        public bool UnavailableHasChanged {
            get {return HasChanged("unavailable");}
        }
        
        /// <summary>
        /// Gets if the weeknumber value was changed from the original value.
        /// </summary>
        public bool WeekNumberHasChanged {
            get {return HasChanged("weeknumber");}
        }
        
        /// <summary>
        /// Defines the database column names available on the entity.
        /// </summary>
        public static class Fields {
            /// <summary>
            /// These column names repeat the literals used in the getters and setters and in
            /// GetFieldNames; a column rename has to change all four places together.
            /// </summary>
            public static readonly string AdHoc = "adhoc";
			public static readonly string ApplicantId = "applicantid";
			public static readonly string AvailabilityTypesId = "availabilitytypesid";
			public static readonly string EndDate = "enddate";
			public static readonly string EndTime = "endtime";
			public static readonly string Inactive = "inactive";
			public static readonly string RecruitmentRoleApplicationId = "recruitmentroleapplicationid";
			public static readonly string recurrencepatternid = "recurrencepatternid";
			public static readonly string StartDate = "startdate";
			public static readonly string StartTime = "starttime";
			public static readonly string SystemUserEmploymentContractId = "systemuseremploymentcontractid";
			public static readonly string SystemUserId = "systemuserid";
			public static readonly string Title = "title";
			public static readonly string Unavailable = "unavailable";
			public static readonly string WeekNumber = "weeknumber";
		}
    }
}
