/*
 * Maps one row of the timeline table onto typed properties of a BusinessData, with timelineid as
 * the primary key. Reads and writes go through the base class's field indexer and name helpers.
 * RetriveMultipleQuery turns the FieldNames list into the column set used when loading several
 * rows.
 */
using System;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineData : BusinessData
    {
        public const string DatabaseTableName = "timeline";
        public const string DatabasePrimaryKeyName = "timelineid";
        /// <summary>
        /// These are the columns RetriveMultipleQuery selects. recordidtablename has no plain
        /// property and is reached only through RecordIdTableName.
        /// </summary>
        public static readonly string[] FieldNames = new[] { "createdby", "createdon", "details", "ownerid", "recordid", "recordidtablename", "timelineid" };

        public TimelineData() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        public string Details
        {
            get { return GetFieldValue<string>("details"); }
            set { this["details"] = value; }
        }

        public Guid? OwnerId
        {
            get { return GetFieldValue<Guid?>("ownerid"); }
            set { this["ownerid"] = value; }
        }

        public Guid? RecordId
        {
            get { return GetFieldValue<Guid?>("recordid"); }
            set { this["recordid"] = value; }
        }

        public string OwnerIdName
        {
            get { return this.GetReferenceFieldValueName("ownerid"); }
            set { this.SetReferenceFieldValueName("ownerid", value); }
        }

        public string RecordIdName
        {
            get { return this.GetReferenceFieldValueName("recordid"); }
            set { this.SetReferenceFieldValueName("recordid", value); }
        }

        /// <summary>
        /// The table name of the linked record is kept as the multilookup object name of recordid,
        /// so it always pairs with RecordId.
        /// </summary>
        public string RecordIdTableName
        {
            get { return this.GetMultilookupBusinessObjectName("recordid"); }
            set { this.SetMultilookupBusinessObjectName("recordid", value); }
        }

        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, FieldNames) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
