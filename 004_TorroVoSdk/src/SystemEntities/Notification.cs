/*
 * Maps the "notification" table onto a BusinessData record with typed accessors over the base
 * record's field storage. Each typed property reads through a base helper keyed by a lowercase
 * field name and writes through the indexer. Lookup and picklist fields get companion Name and
 * Code accessors, and "regardingid" uses the multilookup helpers instead. The Previous* and
 * *HasChanged groups reuse the same keys, so a key renamed in one place must be renamed in every
 * group and in GetFieldNames.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// <para>This class represents the entity <para type="bold">Notification</para>.</para>
    /// </summary>
    [DataContract]
    public class Notification : BusinessData
    {
        /// <summary>
        /// Holds the field keys of the nine typed properties below, so callers can build queries or
        /// use the indexer without literal strings; each value must equal the key used in the
        /// matching getter and setter.
        /// </summary>
        public static class Fields
        {
            public static readonly string Content = "content";
            public static readonly string Inactive = "inactive";
            public static readonly string PersonId = "personid";
            public static readonly string PriorityId = "priorityid";
            public static readonly string Read = "read";
            public static readonly string RecipientStaffId = "recipientstaffid";
            public static readonly string RegardingId = "regardingid";
            public static readonly string StatusId = "statusid";
            public static readonly string Subject = "subject";
        }
        #region Constants
        /// <summary>
        /// The database table name, use for RetriveByIdQuery and RetriveMultiple to query data from server.
        /// </summary>
        public const string DatabaseTableName = "notification";
        /// <summary>
        /// The database table primary key field name
        /// </summary>
        public const string DatabasePrimaryKeyName = "notificationid";
        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "subject";
        #endregion Constants
        #region Methods
        /// <summary>
        /// Get all field names excluding special field name formats ([id]name) that are auto-populated for lookup fields.
        /// </summary>
        public static string[] GetFieldNames()
        {
            // Supplies the column list for queries on this table. It includes ownerid and
            // owningbusinessunitid, which have no typed property here, and it lists
            // regardingidname and regardingidtablename explicitly beside regardingid, even though
            // other lookups' name columns are left out.
            return new string[] {
                        "content"
                        ,"inactive"
                        ,DatabasePrimaryKeyName   //Primary Key
                        ,"ownerid"
                        ,"owningbusinessunitid"
                        ,"personid"
                        ,"priorityid"
                        ,"read"
                        ,"recipientstaffid"
                        ,"regardingid"
                        ,"regardingidname"
                        ,"regardingidtablename"
                        ,"statusid"
                        ,"subject"
                        };
        }
        /// <summary>
        /// Initialize an instance of <see cref="Notification" />.
        /// </summary>
        public Notification()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion Methods
        #region Properties
        /// <summary>
        /// Notification description which will provide more detailed information about the notification
        /// </summary>
        [IgnoreDataMember]
        public string Content
        {
            // Reads through GetFieldValue<string>, so the type stored under "content" must convert
            // to string; the other scalar properties follow the same pattern with int? or bool?.
            get
            {
                return GetFieldValue<string>("content");
            }
            // Writes through the base indexer, so a null assignment is passed on as null under the
            // same key that the getter reads.
            set
            {
                this["content"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        /// <summary>
        /// Guid lookups read through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, and the
        /// same holds for RecipientStaffId and RegardingId.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PersonId
        {
            get
            {
                return GetGuidValue("personid");
            }
            set
            {
                this["personid"] = value;
            }
        }
        /// <summary>
        /// Stored as an int? code value; the PriorityIdName and PriorityIdCode accessors below work
        /// from this same "priorityid" key.
        /// </summary>
        [IgnoreDataMember]
        public int? PriorityId
        {
            get
            {
                return GetFieldValue<int?>("priorityid");
            }
            set
            {
                this["priorityid"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? Read
        {
            get
            {
                return GetFieldValue<bool?>("read");
            }
            set
            {
                this["read"] = value;
            }
        }
        [IgnoreDataMember]
        public Guid? RecipientStaffId
        {
            get
            {
                return GetGuidValue("recipientstaffid");
            }
            set
            {
                this["recipientstaffid"] = value;
            }
        }
        [IgnoreDataMember]
        public Guid? RegardingId
        {
            get
            {
                return GetGuidValue("regardingid");
            }
            set
            {
                this["regardingid"] = value;
            }
        }
        [IgnoreDataMember]
        public int? StatusId
        {
            get
            {
                return GetFieldValue<int?>("statusid");
            }
            set
            {
                this["statusid"] = value;
            }
        }
        [IgnoreDataMember]
        public string Subject
        {
            get
            {
                return GetFieldValue<string>("subject");
            }
            set
            {
                this["subject"] = value;
            }
        }



        /// <summary>
        /// Reads and writes the display name of the "personid" lookup through the reference-name
        /// helpers, and does not change the Guid stored under that key.
        /// </summary>
        [IgnoreDataMember]
        public string PersonIdName
        {
            get
            {
                return GetReferenceFieldValueName("personid");
            }
            set
            {
                SetReferenceFieldValueName("personid", value);
            }
        }

        [IgnoreDataMember]
        public string PriorityIdName
        {
            get
            {
                return GetReferenceFieldValueName("priorityid");
            }
            set
            {
                SetReferenceFieldValueName("priorityid", value);
            }
        }
        /// <summary>
        /// Read-only; it resolves the picklist code of the stored "priorityid" value through
        /// GetPickListCode, and StatusIdCode does the same for "statusid".
        /// </summary>
        [IgnoreDataMember]
        public string PriorityIdCode
        {
            get
            {
                return GetPickListCode("priorityid");
            }
        }


        [IgnoreDataMember]
        public string RecipientStaffIdName
        {
            get
            {
                return GetReferenceFieldValueName("recipientstaffid");
            }
            set
            {
                SetReferenceFieldValueName("recipientstaffid", value);
            }
        }
        /// <summary>
        /// "regardingid" can point at rows of different tables, so its display text goes through
        /// the multilookup helpers instead of the single-lookup reference-name helpers used for
        /// PersonIdName.
        /// </summary>
        [IgnoreDataMember]
        public string RegardingIdName
        {
            get
            {
                return GetMultilookupDisplayValue("regardingid");
            }
            set
            {
                SetMultilookupDisplayValue("regardingid", value);
            }
        }
        /// <summary>
        /// Holds the name of the table that "regardingid" points to, set and read through the
        /// multilookup business-object-name helpers; together with RegardingId it identifies the
        /// target row.
        /// </summary>
        [IgnoreDataMember]
        public string RegardingIdTableName
        {
            get
            {
                return GetMultilookupBusinessObjectName("regardingid");
            }
            set
            {
                SetMultilookupBusinessObjectName("regardingid", value);
            }
        }

        [IgnoreDataMember]
        public string StatusIdName
        {
            get
            {
                return GetReferenceFieldValueName("statusid");
            }
            set
            {
                SetReferenceFieldValueName("statusid", value);
            }
        }
        [IgnoreDataMember]
        public string StatusIdCode
        {
            get
            {
                return GetPickListCode("statusid");
            }
        }


        #endregion Properties
        #region PreviousProperties
        /// <summary>
        /// The Previous* getters have no setters and read through the base's previous-value helpers
        /// rather than current field storage, using the same keys as the current properties.
        /// </summary>
        public string PreviousContent
        {
            get
            {
                return GetPreviousFieldValue<string>("content");
            }
        }

        public bool? PreviousInactive
        {
            get
            {
                return GetPreviousFieldValue<bool?>("inactive");
            }
        }

        public Guid? PreviousPersonId
        {
            get
            {
                return GetPreviousGuidValue("personid");
            }
        }
        public string PreviousPersonIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("personid");
            }
        }

        public int? PreviousPriorityId
        {
            get
            {
                return GetPreviousFieldValue<int?>("priorityid");
            }
        }
        public string PreviousPriorityIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("priorityid");
            }
        }

        public bool? PreviousRead
        {
            get
            {
                return GetPreviousFieldValue<bool?>("read");
            }
        }

        public Guid? PreviousRecipientStaffId
        {
            get
            {
                return GetPreviousGuidValue("recipientstaffid");
            }
        }
        public string PreviousRecipientStaffIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("recipientstaffid");
            }
        }

        public Guid? PreviousRegardingId
        {
            get
            {
                return GetPreviousGuidValue("regardingid");
            }
        }
        /// <summary>
        /// Uses the multilookup display helper, as RegardingIdName does, rather than the
        /// reference-name helper used by the other Previous*Name getters.
        /// </summary>
        public string PreviousRegardingIdName
        {
            get
            {
                return GetPreviousMultilookupDisplayValue("regardingid");
            }
        }
        public string PreviousRegardingIdTableName
        {
            get
            {
                return GetPreviousMultilookupBusinessObjectName("regardingid");
            }
        }

        public int? PreviousStatusId
        {
            get
            {
                return GetPreviousFieldValue<int?>("statusid");
            }
        }
        public string PreviousStatusIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("statusid");
            }
        }

        public string PreviousSubject
        {
            get
            {
                return GetPreviousFieldValue<string>("subject");
            }
        }
        #endregion Previousroperties
        #region HasChangedProperties
        /// <summary>
        /// Each *HasChanged getter passes its field key to the base HasChanged check, so its result
        /// depends on how the base record tracks changes for that key.
        /// </summary>
        public bool ContentHasChanged
        {
            get
            {
                return HasChanged("content");
            }
        }

        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }

        public bool PersonIdHasChanged
        {
            get
            {
                return HasChanged("personid");
            }
        }

        public bool PriorityIdHasChanged
        {
            get
            {
                return HasChanged("priorityid");
            }
        }

        public bool ReadHasChanged
        {
            get
            {
                return HasChanged("read");
            }
        }

        public bool RecipientStaffIdHasChanged
        {
            get
            {
                return HasChanged("recipientstaffid");
            }
        }

        public bool RegardingIdHasChanged
        {
            get
            {
                return HasChanged("regardingid");
            }
        }

        public bool StatusIdHasChanged
        {
            get
            {
                return HasChanged("statusid");
            }
        }

        public bool SubjectHasChanged
        {
            get
            {
                return HasChanged("subject");
            }
        }

        #endregion
    }
}
