/*
 * Maps rows of the timelinelinkedrecord table, each tying a timeline entry to another record
 * through timelineid and recordid. Typed properties and the name helpers go through the
 * BusinessData base. The nested Fields class supplies column names for building queries.
 * SetCoreValues is overridden so that audit values are stamped on creation only.
 */
using System;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineLinkedRecordData : BusinessData
    {
        public const string DatabaseTableName = "timelinelinkedrecord";
        public const string DatabasePrimaryKeyName = "timelinelinkedrecordid";
        /// <summary>
        /// This list includes the import sequence columns, although no typed property exposes them.
        /// </summary>
        public static readonly string[] FieldNames = new[] { "createdby", "createdon", "importcreatesequence", "importupdatesequence", "recordid", "recordidtablename", "timelineid", "timelinelinkedrecordid" };

        public TimelineLinkedRecordData() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        public static class Fields
        {
            public static readonly string RecordId = "recordid";
            public static readonly string TimelineId = "timelineid";
            public static readonly string TimelineLinkedRecordId = "timelinelinkedrecordid";
        }

        public Guid? RecordId
        {
            get { return GetFieldValue<Guid?>("recordid"); }
            set { this["recordid"] = value; }
        }

        public Guid? TimelineId
        {
            get { return GetFieldValue<Guid?>("timelineid"); }
            set { this["timelineid"] = value; }
        }

        public string RecordIdName
        {
            get { return this.GetReferenceFieldValueName("recordid"); }
            set { this.SetReferenceFieldValueName("recordid", value); }
        }

        public string TimelineIdName
        {
            get { return this.GetReferenceFieldValueName("timelineid"); }
            set { this.SetReferenceFieldValueName("timelineid", value); }
        }

        public string RecordIdTableName
        {
            get { return this.GetMultilookupBusinessObjectName("recordid"); }
            set { this.SetMultilookupBusinessObjectName("recordid", value); }
        }

        /// <summary>
        /// Only a Create operation stamps the creator, marks createdby as changed, sets
        /// IsValidRecordForUpdate to false and sets the timestamps. This override does nothing for
        /// any other operation.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            if (operation == AuditOperation.Create)
            {
                this.CreatedBy = userId;
                this.CreatedByName = userFullName;
                this.SetChanged("createdby", true);
                this.IsValidRecordForUpdate = false;
                this.SetTimeStampValues(operation);
            }
        }
    }
}
