/*
 * BusinessData form of a duplicate detection condition on the duplicatedetectioncondition table.
 * DuplicateDetectionCondition builds this type in ToBusinessData and uses its GetFieldNames for
 * its own queries. Getters read columns through the BusinessData helpers, and setters write
 * through the indexer under the same lowercase key. The query methods pass table, key and column
 * list to DataQuery. CriterionId is a picklist with name and code helpers, and two Guid columns
 * have reference-name helpers.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DuplicateDetectionConditionRecord
        : BusinessData
    {
        #region Constructor

        public DuplicateDetectionConditionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        /// <summary>
        /// Equal to DuplicateDetectionCondition.DatabaseTableName; both types query the same table.
        /// </summary>
        public const string DatabaseTableName = "duplicatedetectioncondition";
        /// <summary>
        /// Matches DuplicateDetectionCondition.DatabasePrimaryKeyName, which ToBusinessData uses as
        /// the key column when filling a record of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "duplicatedetectionconditionid";
        public const string PrimaryFieldName = "name";

        #endregion

        #region Properties
        /// <summary>
        /// Guid reference read through GetGuidValue; BusinessObjectFieldIdName holds its display
        /// name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            get { return GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }
        /// <summary>
        /// Picklist integer; CriterionIdName and CriterionIdCode read its name and code.
        /// </summary>
        [IgnoreDataMember]

        public int? CriterionId
        {
            get { return GetFieldValue<int?>("criterionid"); }
            set { this["criterionid"] = value; }
        }
        /// <summary>
        /// The property name is lowercase like its column. DuplicateDetectionCondition uses the
        /// same spelling, and ToBusinessData writes the same key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? duplicatedetectionruleid
        {
            get { return GetGuidValue("duplicatedetectionruleid"); }
            set { this["duplicatedetectionruleid"] = value; }
        }
        [IgnoreDataMember]

        public bool? IgnoreBlankValues
        {
            get { return GetFieldValue<bool?>("ignoreblankvalues"); }
            set { this["ignoreblankvalues"] = value; }
        }
        [IgnoreDataMember]

        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Lowercase name and key kept as in DuplicateDetectionCondition, whose ToBusinessData
        /// writes this same column.
        /// </summary>
        [IgnoreDataMember]
        public string name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Integer column named nofcharacters, read through GetFieldValue.
        /// </summary>
        [IgnoreDataMember]

        public int? nofcharacters
        {
            get { return GetFieldValue<int?>("nofcharacters"); }
            set { this["nofcharacters"] = value; }
        }
        #region Relationship

        [IgnoreDataMember]
        public string BusinessObjectFieldIdName
        {
            get { return GetReferenceFieldValueName("businessobjectfieldid"); }
            set { SetReferenceFieldValueName("businessobjectfieldid", value); }
        }
        [IgnoreDataMember]
        public string CriterionIdName
        {
            get { return GetReferenceFieldValueName("criterionid"); }
            set { SetReferenceFieldValueName("criterionid", value); }
        }
        /// <summary>
        /// Has no setter; the code is read through GetPickListCode under the criterionid key.
        /// </summary>
        [IgnoreDataMember]
        public string CriterionIdCode
        {
            get { return GetPickListCode("criterionid"); }
        }
        [IgnoreDataMember]
        public string duplicatedetectionruleidName
        {
            get { return GetReferenceFieldValueName("duplicatedetectionruleid"); }
            set { SetReferenceFieldValueName("duplicatedetectionruleid", value); }
        }
        #endregion
        #endregion

        #region Queries

        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The AND filter is set in the initializer, then the single condition
            // duplicatedetectionconditionid = id is added to it.
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// Forwards with all 13 names from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // No Filter is set, so unlike DuplicateDetectionCondition.RetrieveMultipleQuery this
            // query has no inactive condition.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Thirteen names in a new array per call. Both query methods of
        /// DuplicateDetectionCondition use this list too, so adding a column here changes what both
        /// types request. validforexport and the audit columns are listed without a typed property.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "businessobjectfieldid", "createdby", "createdon", "criterionid", "duplicatedetectionconditionid", "duplicatedetectionruleid", "ignoreblankvalues", "inactive", "modifiedby", "modifiedon", "name", "nofcharacters", "validforexport" };
        }
        #endregion

        #region Static Property

        /// <summary>
        /// Seven typed columns, with the lowercase names kept as in the properties.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessObjectFieldId = "businessobjectfieldid";
            public static readonly string CriterionId = "criterionid";
            public static readonly string duplicatedetectionruleid = "duplicatedetectionruleid";
            public static readonly string IgnoreBlankValues = "ignoreblankvalues";
            public static readonly string Inactive = "inactive";
            public static readonly string name = "name";
            public static readonly string nofcharacters = "nofcharacters";
        }

        #endregion
    }
}
