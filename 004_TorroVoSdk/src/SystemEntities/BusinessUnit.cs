/*
 * Maps the businessunit table to a typed entity. Each property reads or writes one column by name
 * through accessors inherited from BusinessData, so the base object holds the values. The Previous
 * and HasChanged members expose the base class's earlier value for a column and whether that
 * column changed, keyed by the same column names. The static FieldNames list is the default column
 * set, and the query builders use it to produce DataQuery objects that load one unit by primary
 * key or list units.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    public class BusinessUnit : BusinessData
    {
        /// <summary>
        /// The constructor passes these two names to the base class, and the query builders reuse
        /// them for the table and key, so changing either one changes every query built here.
        /// </summary>
        public const string DatabaseTableName = "businessunit";
        public const string DatabasePrimaryKeyName = "businessunitid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Default column selection for RetriveMultipleQuery and for the instance RetriveByIdQuery.
        /// A column missing from this list is not requested by either of them.
        /// </summary>
        public static readonly string[] FieldNames = new string[]
        {
            "businessunitid",
            "inactive",
            "name",
            "parentbusinessunitid"
        };

        /// <summary>
        /// Named constants for the same column strings. Name equals PrimaryFieldName, which the
        /// Name, PreviousName and NameHasChanged members use.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessUnitId = "businessunitid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string ParentBusinessUnitId = "parentbusinessunitid";
        }

        public BusinessUnit() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// IgnoreDataMember keeps these typed wrappers out of data-contract output. Their values
        /// are read and written through the base class by column name.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public Guid? ParentBusinessUnitId
        {
            get { return GetFieldValue<Guid?>("parentbusinessunitid"); }
            set { this["parentbusinessunitid"] = value; }
        }

        [IgnoreDataMember]
        public string AdvancedSsoUniqueOrgName
        {
            get { return GetFieldValue<string>("advancedssouniqueorgname"); }
            set { this["advancedssouniqueorgname"] = value; }
        }

        [IgnoreDataMember]
        public string ParentBusinessUnitIdName
        {
            // Gets and sets the name part of the parentbusinessunitid reference through the base
            // class's reference helpers. This is separate from the Guid exposed by
            // ParentBusinessUnitId.
            get { return GetReferenceFieldValueName("parentbusinessunitid"); }
            set { SetReferenceFieldValueName("parentbusinessunitid", value); }
        }

        /// <summary>
        /// These members are read-only because they only report the base class's earlier value for
        /// a column.
        /// </summary>
        public int? PreviousImportCreateSequence
        {
            get { return GetPreviousFieldValue<int?>("importcreatesequence"); }
        }

        public int? PreviousImportUpdateSequence
        {
            get { return GetPreviousFieldValue<int?>("importupdatesequence"); }
        }

        public bool? PreviousInactive
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        public string PreviousLegacyId
        {
            get { return GetPreviousFieldValue<string>("legacyid"); }
        }

        public string PreviousName
        {
            get { return GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        public Guid? PreviousParentBusinessUnitId
        {
            get { return GetPreviousFieldValue<Guid?>("parentbusinessunitid"); }
        }

        public bool ImportCreateSequenceHasChanged
        {
            get { return HasChanged("importcreatesequence"); }
        }

        public bool ImportUpdateSequenceHasChanged
        {
            get { return HasChanged("importupdatesequence"); }
        }

        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        public bool LegacyIdHasChanged
        {
            get { return HasChanged("legacyid"); }
        }

        public bool NameHasChanged
        {
            get { return HasChanged(PrimaryFieldName); }
        }

        public bool ParentBusinessUnitIdHasChanged
        {
            get { return HasChanged("parentbusinessunitid"); }
        }

        public string PreviousParentBusinessUnitIdName
        {
            get { return GetPreviousReferenceFieldValueName("parentbusinessunitid"); }
        }

        /// <summary>
        /// Builds a single-record query whose filter is an AND group holding one condition: the
        /// primary key equals id. The fields argument picks the columns, and the instance overload
        /// passes FieldNames.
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
        /// The caller's includeFormattedData is forwarded as the includeDisplayNameData argument of
        /// the static overload.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, FieldNames);
        }

        /// <summary>
        /// Lists units with the default columns. No Filter is set here, so no condition limits the
        /// rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, FieldNames)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            return query;
        }

    }
}
