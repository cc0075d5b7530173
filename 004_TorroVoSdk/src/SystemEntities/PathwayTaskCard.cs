/*
 * Maps the pathwaytaskcard table onto typed properties over the BusinessData base, each reading or
 * writing one lowercase column key. Plain columns use GetFieldValue or GetGuidValue. Single-table
 * references add a display name through the reference helpers. The parentid and regardingid links
 * are multilookups whose display value and target object name are also handled under the id key.
 * Start and end dates can be read in a user's local time through an IUserSetting. Previous and
 * HasChanged members expose the base's earlier value and change flag per key, and the query
 * builders wrap the table, key and GetFieldNames in DataQuery objects.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    [Serializable()]
    public class PathwayTaskCard : BusinessData
    {
        public const String DatabaseTableName = "pathwaytaskcard";
        public const String DatabasePrimaryKeyName = "pathwaytaskcardid";
        public const String PrimaryFieldName = "name";
        /// <summary>
        /// Returns a new array per call. Besides the id columns, it names parentidname,
        /// parentidtablename, regardingidname and regardingidtablename, even though the properties
        /// below read those values by the parentid and regardingid keys.
        /// </summary>
        public static String[] GetFieldNames()
        {
            return new String[] {
					"daysinprocess",
					"duedate",
					"enddate",
					"inactive",
					"instructions",
					"linktext",
					PrimaryFieldName,
					"order",
					"ownerid",
					"owningbusinessunitid",
					"parentid",
					"parentidname",
					"parentidtablename",
					"pathwaystageid",
					DatabasePrimaryKeyName,
					"pathwaytaskcardsetupid",
					"regardingid",
					"regardingidname",
					"regardingidtablename",
					"responsibleuserid",
					"startdate",
					"statusid",
					"timeinprocess",
					"title",
					"workflowmessage"};
        }

        public PathwayTaskCard() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Marked IgnoreDataMember like the other typed properties, so the contract serializer does
        /// not write it as a member. The value is stored as given, and nothing here computes it
        /// from StartDate or EndDate, nor does anything compute TimeInProcess.
        /// </summary>
        [IgnoreDataMember]
        public Int32? DaysInProcess
        {
            get { return GetFieldValue<Int32?>("daysinprocess"); }
            set { this["daysinprocess"] = value; }
        }
        /// <summary>
        /// DueDate has no local-time helper below, unlike StartDate and EndDate, so callers get the
        /// value exactly as GetFieldValue returns it.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? DueDate
        {
            get { return GetFieldValue<DateTime?>("duedate"); }
            set { this["duedate"] = value; }
        }
        [IgnoreDataMember]
        public DateTime? EndDate
        {
            get { return GetFieldValue<DateTime?>("enddate"); }
            set { this["enddate"] = value; }
        }
        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]
        public String Instructions
        {
            get { return GetFieldValue<String>("instructions"); }
            set { this["instructions"] = value; }
        }
        [IgnoreDataMember]
        public String LinkText
        {
            get { return GetFieldValue<String>("linktext"); }
            set { this["linktext"] = value; }
        }
        [IgnoreDataMember]
        public String Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Kept under the key "order". GetFieldNames and Fields use the same text, so all three
        /// must change together.
        /// </summary>
        [IgnoreDataMember]
        public Int32? Order
        {
            get { return GetFieldValue<Int32?>("order"); }
            set { this["order"] = value; }
        }
        /// <summary>
        /// Id half of a multilookup. ParentIdName and ParentIdTableName read the display value and
        /// object name for this same parentid key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ParentId
        {
            get { return GetGuidValue("parentid"); }
            set { this["parentid"] = value; }
        }
        /// <summary>
        /// Single-table link. Its display name is read through the reference-name helpers, and no
        /// object name is kept for it.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PathwayStageId
        {
            get { return GetGuidValue("pathwaystageid"); }
            set { this["pathwaystageid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PathwayTaskCardSetupId
        {
            get { return GetGuidValue("pathwaytaskcardsetupid"); }
            set { this["pathwaytaskcardsetupid"] = value; }
        }
        /// <summary>
        /// Second multilookup, handled exactly like ParentId but under the regardingid key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? RegardingId
        {
            get { return GetGuidValue("regardingid"); }
            set { this["regardingid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? ResponsibleUserId
        {
            get { return GetGuidValue("responsibleuserid"); }
            set { this["responsibleuserid"] = value; }
        }
        [IgnoreDataMember]
        public DateTime? StartDate
        {
            get { return GetFieldValue<DateTime?>("startdate"); }
            set { this["startdate"] = value; }
        }
        /// <summary>
        /// The status is an integer id rather than a Guid, yet it has both a reference display name
        /// and a pick-list code below, each read under "statusid".
        /// </summary>
        [IgnoreDataMember]
        public Int32? StatusId
        {
            get { return GetFieldValue<Int32?>("statusid"); }
            set { this["statusid"] = value; }
        }
        [IgnoreDataMember]
        public Int32? TimeInProcess
        {
            get { return GetFieldValue<Int32?>("timeinprocess"); }
            set { this["timeinprocess"] = value; }
        }
        [IgnoreDataMember]
        public String Title
        {
            get { return GetFieldValue<String>("title"); }
            set { this["title"] = value; }
        }
        [IgnoreDataMember]
        public String WorkflowMessage
        {
            get { return GetFieldValue<String>("workflowmessage"); }
            set { this["workflowmessage"] = value; }
        }

        /// <summary>
        /// Multilookup display text, read and written through the multilookup helpers with the
        /// parentid key rather than through the indexer.
        /// </summary>
        [IgnoreDataMember]
        public String ParentIdName
        {
            get { return GetMultilookupDisplayValue("parentid"); }
            set { SetMultilookupDisplayValue("parentid", value); }
        }

        /// <summary>
        /// Object name for the record ParentId refers to. Set it together with ParentId and
        /// ParentIdName so the three values describe the same record.
        /// </summary>
        [IgnoreDataMember]
        public String ParentIdTableName
        {
            get { return GetMultilookupBusinessObjectName("parentid"); }
            set { SetMultilookupBusinessObjectName("parentid", value); }
        }

        /// <summary>
        /// Single-table reference, so only a display name is handled, through the reference-name
        /// helpers, and there is no table-name property.
        /// </summary>
        [IgnoreDataMember]
        public String PathwayStageIdName
        {
            get { return GetReferenceFieldValueName("pathwaystageid"); }
            set { SetReferenceFieldValueName("pathwaystageid", value); }
        }

        [IgnoreDataMember]
        public String PathwayTaskCardSetupIdName
        {
            get { return GetReferenceFieldValueName("pathwaytaskcardsetupid"); }
            set { SetReferenceFieldValueName("pathwaytaskcardsetupid", value); }
        }

        /// <summary>
        /// Same pattern as ParentIdName, keyed by regardingid.
        /// </summary>
        [IgnoreDataMember]
        public String RegardingIdName
        {
            get { return GetMultilookupDisplayValue("regardingid"); }
            set { SetMultilookupDisplayValue("regardingid", value); }
        }

        [IgnoreDataMember]
        public String RegardingIdTableName
        {
            get { return GetMultilookupBusinessObjectName("regardingid"); }
            set { SetMultilookupBusinessObjectName("regardingid", value); }
        }

        /// <summary>
        /// Display name for the responsibleuserid reference. Like the other reference names, it has
        /// no column of its own in GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public String ResponsibleUserIdName
        {
            get { return GetReferenceFieldValueName("responsibleuserid"); }
            set { SetReferenceFieldValueName("responsibleuserid", value); }
        }

        [IgnoreDataMember]
        public String StatusIdName
        {
            get { return GetReferenceFieldValueName("statusid"); }
            set { SetReferenceFieldValueName("statusid", value); }
        }

        /// <summary>
        /// Read-only: the pick-list code comes from GetPickListCode and there is no setter, so a
        /// caller changes the status through StatusId.
        /// </summary>
        [IgnoreDataMember]
        public String StatusIdCode
        {
            get { return GetPickListCode("statusid"); }
        }

        /// <summary>
        /// Reads enddate through GetLocalDateTimeValue with the caller's IUserSetting. EndDate
        /// itself returns the field value without that setting.
        /// </summary>
        public DateTime? GetLocalEndDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("enddate", userSetting);
        }

        /// <summary>
        /// Uses the same field and setting, but the base hands back formatted text rather than a
        /// DateTime?, so a caller displaying the date does not format it again.
        /// </summary>
        public String GetFormattedLocalEndDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("enddate", userSetting);
        }

        /// <summary>
        /// Start-date counterpart of GetLocalEndDate, reading startdate with the given
        /// IUserSetting.
        /// </summary>
        public DateTime? GetLocalStartDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("startdate", userSetting);
        }

        /// <summary>
        /// Start-date counterpart of GetFormattedLocalEndDate.
        /// </summary>
        public String GetFormattedLocalStartDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("startdate", userSetting);
        }

        /// <summary>
        /// Previous properties are read-only and return whatever the base reports as the earlier
        /// value for the key. Comparing PreviousDaysInProcess with DaysInProcess therefore shows an
        /// edit made on this object.
        /// </summary>
        public Int32? PreviousDaysInProcess
        {
            get { return GetPreviousFieldValue<Int32?>("daysinprocess"); }
        }
        public DateTime? PreviousDueDate
        {
            get { return GetPreviousFieldValue<DateTime?>("duedate"); }
        }
        public DateTime? PreviousEndDate
        {
            get { return GetPreviousFieldValue<DateTime?>("enddate"); }
        }
        public Boolean? PreviousInactive
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }
        public String PreviousInstructions
        {
            get { return GetPreviousFieldValue<String>("instructions"); }
        }
        public String PreviousLinkText
        {
            get { return GetPreviousFieldValue<String>("linktext"); }
        }
        public String PreviousName
        {
            get { return GetPreviousFieldValue<String>("name"); }
        }
        public Int32? PreviousOrder
        {
            get { return GetPreviousFieldValue<Int32?>("order"); }
        }
        public Guid? PreviousParentId
        {
            get { return GetPreviousGuidValue("parentid"); }
        }
        /// <summary>
        /// Earlier multilookup values come from their own Previous helpers. An edited parent link
        /// can be checked by comparing PreviousParentId, PreviousParentIdName and
        /// PreviousParentIdTableName against the current three.
        /// </summary>
        public String PreviousParentIdName
        {
            get { return GetPreviousMultilookupDisplayValue("parentid"); }
        }
        public String PreviousParentIdTableName
        {
            get { return GetPreviousMultilookupBusinessObjectName("parentid"); }
        }
        public Guid? PreviousPathwayStageId
        {
            get { return GetPreviousGuidValue("pathwaystageid"); }
        }
        public String PreviousPathwayStageIdName
        {
            get { return GetPreviousReferenceFieldValueName("pathwaystageid"); }
        }
        public Guid? PreviousPathwayTaskCardSetupId
        {
            get { return GetPreviousGuidValue("pathwaytaskcardsetupid"); }
        }
        public String PreviousPathwayTaskCardSetupIdName
        {
            get { return GetPreviousReferenceFieldValueName("pathwaytaskcardsetupid"); }
        }
        public Guid? PreviousRegardingId
        {
            get { return GetPreviousGuidValue("regardingid"); }
        }
        public String PreviousRegardingIdName
        {
            get { return GetPreviousMultilookupDisplayValue("regardingid"); }
        }
        public String PreviousRegardingIdTableName
        {
            get { return GetPreviousMultilookupBusinessObjectName("regardingid"); }
        }
        public Guid? PreviousResponsibleUserId
        {
            get { return GetPreviousGuidValue("responsibleuserid"); }
        }
        public String PreviousResponsibleUserIdName
        {
            get { return GetPreviousReferenceFieldValueName("responsibleuserid"); }
        }
        public DateTime? PreviousStartDate
        {
            get { return GetPreviousFieldValue<DateTime?>("startdate"); }
        }
        /// <summary>
        /// Only the earlier status id and name are exposed here; there is no previous pick-list
        /// code.
        /// </summary>
        public Int32? PreviousStatusId
        {
            get { return GetPreviousFieldValue<Int32?>("statusid"); }
        }
        public String PreviousStatusIdName
        {
            get { return GetPreviousReferenceFieldValueName("statusid"); }
        }
        public Int32? PreviousTimeInProcess
        {
            get { return GetPreviousFieldValue<Int32?>("timeinprocess"); }
        }
        public String PreviousTitle
        {
            get { return GetPreviousFieldValue<String>("title"); }
        }
        public String PreviousWorkflowMessage
        {
            get { return GetPreviousFieldValue<String>("workflowmessage"); }
        }

        /// <summary>
        /// Each flag calls HasChanged with the same key its property uses. Flags exist only for
        /// stored columns, not for the display names, object names or pick-list code.
        /// </summary>
        public Boolean DaysInProcessHasChanged
        {
            get { return HasChanged("daysinprocess"); }
        }
        public Boolean DueDateHasChanged
        {
            get { return HasChanged("duedate"); }
        }
        public Boolean EndDateHasChanged
        {
            get { return HasChanged("enddate"); }
        }
        public Boolean InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        public Boolean InstructionsHasChanged
        {
            get { return HasChanged("instructions"); }
        }
        public Boolean LinkTextHasChanged
        {
            get { return HasChanged("linktext"); }
        }
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }
        public Boolean OrderHasChanged
        {
            get { return HasChanged("order"); }
        }
        public Boolean ParentIdHasChanged
        {
            get { return HasChanged("parentid"); }
        }
        public Boolean PathwayStageIdHasChanged
        {
            get { return HasChanged("pathwaystageid"); }
        }
        public Boolean PathwayTaskCardSetupIdHasChanged
        {
            get { return HasChanged("pathwaytaskcardsetupid"); }
        }
        public Boolean RegardingIdHasChanged
        {
            get { return HasChanged("regardingid"); }
        }
        public Boolean ResponsibleUserIdHasChanged
        {
            get { return HasChanged("responsibleuserid"); }
        }
        public Boolean StartDateHasChanged
        {
            get { return HasChanged("startdate"); }
        }
        public Boolean StatusIdHasChanged
        {
            get { return HasChanged("statusid"); }
        }
        public Boolean TimeInProcessHasChanged
        {
            get { return HasChanged("timeinprocess"); }
        }
        public Boolean TitleHasChanged
        {
            get { return HasChanged("title"); }
        }
        public Boolean WorkflowMessageHasChanged
        {
            get { return HasChanged("workflowmessage"); }
        }

        /// <summary>
        /// Builds a by-id query from the given fields, an AND filter, and one equality condition on
        /// pathwaytaskcardid. For example, RetriveByIdQuery(id, false, "title", "statusid") passes
        /// just those two keys and does not request display-name data. Calling it with no fields
        /// gives an empty array, not null.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Override used through the base type. It passes includeFormattedData on as the
        /// display-name flag and requests every column from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Sets only the table, the field list and the primary key name; no filter is attached, so
        /// no condition limits the rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }

        /// <summary>
        /// Holds the column keys only. The parentidname, parentidtablename, regardingidname and
        /// regardingidtablename entries from GetFieldNames have no constant here.
        /// </summary>
        public static class Fields
        {
            public static readonly String DaysInProcess = "daysinprocess";
            public static readonly String DueDate = "duedate";
            public static readonly String EndDate = "enddate";
            public static readonly String Inactive = "inactive";
            public static readonly String Instructions = "instructions";
            public static readonly String LinkText = "linktext";
            public static readonly String Name = "name";
            public static readonly String Order = "order";
            public static readonly String ParentId = "parentid";
            public static readonly String PathwayStageId = "pathwaystageid";
            public static readonly String PathwayTaskCardSetupId = "pathwaytaskcardsetupid";
            public static readonly String RegardingId = "regardingid";
            public static readonly String ResponsibleUserId = "responsibleuserid";
            public static readonly String StartDate = "startdate";
            public static readonly String StatusId = "statusid";
            public static readonly String TimeInProcess = "timeinprocess";
            public static readonly String Title = "title";
            public static readonly String WorkflowMessage = "workflowmessage";
        }

    }
}
