using System;
using System.Data;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Entity that stores the diary booking data for a person.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PersonDiaryBooking : BusinessData
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "persondiarybooking";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "persondiarybookingid";

        /// <summary>
        /// Dates are stored as DateTime, and minutesfrom and minutesto as separate integers.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "createdby",
                "createdon",
                "enddate",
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
                DatabasePrimaryKeyName,
                "personid",
                "startdate"
            };
        }

        /// <summary>
        /// The table and key names go to the base for the indexer and the queries.
        /// </summary>
        public PersonDiaryBooking() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public DateTime? EndDate
        {
            get { return this.GetFieldValue<DateTime?>("enddate"); }
            set { this["enddate"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? LinkedRecordId
        {
            get { return this.GetGuidValue("linkedrecordid"); }
            set { this["linkedrecordid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? MinutesFrom
        {
            get { return this.GetFieldValue<int?>("minutesfrom"); }
            set { this["minutesfrom"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? MinutesTo
        {
            get { return this.GetFieldValue<int?>("minutesto"); }
            set { this["minutesto"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? PersonId
        {
            get { return this.GetGuidValue("personid"); }
            set { this["personid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public DateTime? StartDate
        {
            get { return this.GetFieldValue<DateTime?>("startdate"); }
            set { this["startdate"] = value; }
        }

        /// <summary>
        /// The linked record can be in more than one table, so it uses the multilookup display and
        /// table-name helpers.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string LinkedRecordIdName
        {
            get { return this.GetMultilookupDisplayValue("linkedrecordid"); }
            set { this.SetMultilookupDisplayValue("linkedrecordid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LinkedRecordIdTableName
        {
            get { return this.GetMultilookupBusinessObjectName("linkedrecordid"); }
            set { this.SetMultilookupBusinessObjectName("linkedrecordid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string PersonIdName
        {
            get { return this.GetReferenceFieldValueName("personid"); }
            set { this.SetReferenceFieldValueName("personid", value); }
        }

        /// <summary>
        /// The Previous properties read the value held before the current change, which lets a
        /// caller compare old and new values.
        /// </summary>
        public DateTime? PreviousEndDate
        {
            get { return this.GetPreviousFieldValue<DateTime?>("enddate"); }
        }

        public bool? PreviousInactive
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }

        public Guid? PreviousLinkedRecordId
        {
            get { return this.GetPreviousGuidValue("linkedrecordid"); }
        }

        public string PreviousLinkedRecordIdName
        {
            // The display value of the linked record as it was before the change.
            get { return this.GetPreviousMultilookupDisplayValue("linkedrecordid"); }
        }

        public string PreviousLinkedRecordIdTableName
        {
            get { return this.GetPreviousMultilookupBusinessObjectName("linkedrecordid"); }
        }

        public int? PreviousMinutesFrom
        {
            get { return this.GetPreviousFieldValue<int?>("minutesfrom"); }
        }

        public int? PreviousMinutesTo
        {
            get { return this.GetPreviousFieldValue<int?>("minutesto"); }
        }

        public Guid? PreviousPersonId
        {
            get { return this.GetPreviousGuidValue("personid"); }
        }

        public string PreviousPersonIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("personid"); }
        }

        public DateTime? PreviousStartDate
        {
            get { return this.GetPreviousFieldValue<DateTime?>("startdate"); }
        }

        /// <summary>
        /// Checks if the value of EndDate has changed, even when the new value is the same as the old.
        /// </summary>
        public bool EndDateHasChanged
        {
            get { return this.HasChanged("enddate"); }
        }

        /// <summary>
        /// Checks if the value of Inactive has changed, even when the new value is the same as the old.
        /// </summary>
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        /// <summary>
        /// Checks if the value of LinkedRecordId has changed, even when the new value is the same as the old.
        /// </summary>
        public bool LinkedRecordIdHasChanged
        {
            get { return this.HasChanged("linkedrecordid"); }
        }

        /// <summary>
        /// Checks if the value of MinutesFrom has changed, even when the new value is the same as the old.
        /// </summary>
        public bool MinutesFromHasChanged
        {
            get { return this.HasChanged("minutesfrom"); }
        }

        /// <summary>
        /// Checks if the value of MinutesTo has changed, even when the new value is the same as the old.
        /// </summary>
        public bool MinutesToHasChanged
        {
            get { return this.HasChanged("minutesto"); }
        }

        /// <summary>
        /// Checks if the value of PersonId has changed, even when the new value is the same as the old.
        /// </summary>
        public bool PersonIdHasChanged
        {
            get { return this.HasChanged("personid"); }
        }

        /// <summary>
        /// Checks if the value of StartDate has changed, even when the new value is the same as the old.
        /// </summary>
        public bool StartDateHasChanged
        {
            get { return this.HasChanged("startdate"); }
        }

        /// <summary>
        /// Column-name constants for building conditions.
        /// </summary>
        public static class Fields
        {
            public static readonly string EndDate = "enddate";

            public static readonly string Inactive = "inactive";

            public static readonly string LinkedRecordId = "linkedrecordid";

            public static readonly string MinutesFrom = "minutesfrom";

            public static readonly string MinutesTo = "minutesto";

            public static readonly string PersonId = "personid";

            public static readonly string StartDate = "startdate";
        }
    }
}
