/*
 * Describes the link rows that tie an application to an API route, in two forms.
 * ApplicationApiRouteAccessRecord keeps its values in the base field store, reaches them through
 * the indexer using the names in its Fields class, and builds unfiltered queries over its full
 * column list. ApplicationApiRouteAccess holds the same three values as plain serialized
 * properties for caching. It borrows the record's column list for its queries, fills itself column
 * by column through SetValue, and turns back into a record with ToBusinessData. Both classes
 * repeat the table and key constants, which must stay equal.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationApiRouteAccessRecord : BusinessData
    {
        #region "Constructor"

        public const string DatabaseTableName = "applicationapirouteaccess";

        public const string DatabasePrimaryKeyName = "applicationapirouteaccessid";

        /// <summary>
        /// Lists every column a query selects: the key, the two link Guids, the inactive flag, and
        /// the audit and export columns, which have no typed property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new[]
            {
                Fields.ApiRouteId,
                DatabasePrimaryKeyName,
                Fields.ApplicationId,
                "createdby",
                "createdon",
                Fields.Inactive,
                "modifiedby",
                "modifiedon",
                "validforexport"
            };
        }

        public ApplicationApiRouteAccessRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        /// <summary>
        /// IgnoreDataMember keeps the typed wrapper out of the data contract. The value itself is
        /// read with GetGuidValue and written through the indexer, both keyed by Fields.ApiRouteId.
        /// </summary>
        [IgnoreDataMember()]
        public Guid? ApiRouteId
        {
            get => GetGuidValue(Fields.ApiRouteId);
            set => this[Fields.ApiRouteId] = value;
        }

        [IgnoreDataMember()]
        public Guid? ApplicationId
        {
            get => GetGuidValue(Fields.ApplicationId);
            set => this[Fields.ApplicationId] = value;
        }

        [IgnoreDataMember()]
        public bool? Inactive
        {
            get => GetFieldValue<bool?>(Fields.Inactive);
            set => this[Fields.Inactive] = value;
        }

        #endregion "Properties"

        #region "Reference Field Properties"

        /// <summary>
        /// Reads and writes the display name that the base class keeps for the ApiRouteId
        /// reference, separate from the Guid property above.
        /// </summary>
        [IgnoreDataMember()]
        public string ApiRouteIdName
        {
            get => GetReferenceFieldValueName(Fields.ApiRouteId);
            set => SetReferenceFieldValueName(Fields.ApiRouteId, value);
        }

        [IgnoreDataMember()]
        public string ApplicationIdName
        {
            get => GetReferenceFieldValueName(Fields.ApplicationId);
            set => SetReferenceFieldValueName(Fields.ApplicationId, value);
        }

        #endregion "Reference Field Properties"

        #region "methods"

        /// <summary>
        /// Lets the caller choose the columns: because of params, RetriveByIdQuery(id, true,
        /// Fields.ApplicationId) selects just that one column. The filter holds a single equality
        /// on the key.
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
        /// Passes includeFormattedData on as IncludeDisplayNameData, together with the full column
        /// list.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// No condition is added, so inactive links are returned too; only the cached class below
        /// can leave them out.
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
        /// These column names are shared by the typed properties and the column list. The SetValue
        /// switch and ToBusinessData below spell the same names as literals, so a rename must touch
        /// both.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApiRouteId = "apirouteid";

            public static readonly string ApplicationId = "applicationid";

            public static readonly string Inactive = "inactive";
        }

        #endregion "Internal class"
    }

    [DataContract]
    public class ApplicationApiRouteAccess : CachedInstance
    {
        #region "Constructor"

        public const string DatabaseTableName = "applicationapirouteaccess";

        public const string DatabasePrimaryKeyName = "applicationapirouteaccessid";

        public ApplicationApiRouteAccess() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        [DataMember()]
        public Guid? ApiRouteId { get; set; }

        [DataMember()]
        public Guid? ApplicationId { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        #endregion "Properties"

        #region "Operation Methods"

        /// <summary>
        /// Selects the record's full column list, so audit columns come back even though SetValue
        /// below ignores them.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationApiRouteAccessRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return dataQuery;
		}

		/// <summary>
		/// When includeInactive is false, only rows whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationApiRouteAccessRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			return dataQuery;
		}

        /// <summary>
        /// A null value is skipped and the earlier value stays in place. Unknown columns such as
        /// createdon fall through the switch with no effect. The inactive value must be a boxed
        /// bool, or the cast throws.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
			{
                return;
			}

            switch (field.ToLower())
            {
                case "apirouteid":
                    this.ApiRouteId = ToGuid(value);
                    break;

                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // The key fills both DataId and Id. A value that ToGuid turns into null makes
                // .Value throw InvalidOperationException.
                case "applicationapirouteaccessid":
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes all three link values, nulls included. The key is added only when DataId is not
        /// Guid.Empty, so a new link yields a record with no key. The as cast returns null for any
        /// T that is not the record type or one of its base types.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            ApplicationApiRouteAccessRecord record = new ApplicationApiRouteAccessRecord();
            record["apirouteid"] = this.ApiRouteId;
            record["applicationid"] = this.ApplicationId;
            record["inactive"] = this.Inactive;

			if (this.DataId != Guid.Empty)
			{
				record["applicationapirouteaccessid"] = this.DataId;
			}
                
			return record as T;
        }

        #endregion "Operation Methods"
    }
}
