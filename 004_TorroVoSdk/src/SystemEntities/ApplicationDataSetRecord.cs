/*
 * Holds one row that links an application to a business data set, keeping every value in the base
 * field store under the names from its nested Fields class. Typed properties and reference-name
 * properties wrap that store. The query builders select either the caller's chosen columns or the
 * full list from GetFieldNames, filtered by key or not at all.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSetRecord : BusinessData
    {
        #region "Constructor"

        public const string DatabaseTableName = "applicationdataset";

        public const string DatabasePrimaryKeyName = "applicationdatasetid";

        /// <summary>
        /// The column list for both query builders. createdby, modifiedon and the other audit
        /// columns are selected even though no typed property wraps them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new[]
            {
                DatabasePrimaryKeyName,
                Fields.ApplicationId,
                Fields.BusinessDataSetId,
                "createdby",
                "createdon",
                Fields.Inactive,
                "modifiedby",
                "modifiedon",
                "validforexport"
            };
        }

        public ApplicationDataSetRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        /// <summary>
        /// Reads the Guid through GetGuidValue and writes it through the indexer, both keyed by
        /// Fields.ApplicationId, the same name that GetFieldNames selects.
        /// </summary>
        [IgnoreDataMember()]
        public Guid? ApplicationId
        {
            get => GetGuidValue(Fields.ApplicationId);
            set => this[Fields.ApplicationId] = value;
        }

        [IgnoreDataMember()]
        public Guid? BusinessDataSetId
        {
            get => GetGuidValue(Fields.BusinessDataSetId);
            set => this[Fields.BusinessDataSetId] = value;
        }

        [IgnoreDataMember()]
        public bool? Inactive
        {
            get => GetFieldValue<bool?>(Fields.Inactive);
            set => this[Fields.Inactive] = value;
        }

        #endregion "Properties"

        #region "Reference Field Properties"

        [IgnoreDataMember()]
        public string ApplicationIdName
        {
            get => GetReferenceFieldValueName(Fields.ApplicationId);
            set => SetReferenceFieldValueName(Fields.ApplicationId, value);
        }

        /// <summary>
        /// Holds the display name for the BusinessDataSetId reference, kept apart from the Guid
        /// itself.
        /// </summary>
        [IgnoreDataMember()]
        public string BusinessDataSetIdName
        {
            get => GetReferenceFieldValueName(Fields.BusinessDataSetId);
            set => SetReferenceFieldValueName(Fields.BusinessDataSetId, value);
        }

        #endregion "Reference Field Properties"

        #region "methods"

        /// <summary>
        /// Because of params, callers can pass only the columns they need. The And filter holds a
        /// single equality on applicationdatasetid, and includeDisplayNameData is copied onto the
        /// query.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// Uses every column from GetFieldNames and passes the flag on as IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Adds no condition, so inactive rows are returned along with active ones.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };

            return dataQuery;
        }

        #endregion "methods"

        #region "Internal class"

        /// <summary>
        /// Column names shared by the properties and GetFieldNames, so changing a value here
        /// changes both.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";

            public static readonly string BusinessDataSetId = "businessdatasetid";

            public static readonly string Inactive = "inactive";
        }

        #endregion "Internal class"
    }
}
