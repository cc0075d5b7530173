/*
 * Models the rows that attach a component to an application; the component reference also carries
 * the name of the table it belongs to. ApplicationComponentRecord stores its values in the base
 * field store under the names in its Fields class. It exposes the component's display value and
 * table name through the multi-lookup helpers. ApplicationComponent is the cached, serializable
 * copy: it queries with the record's column list, loads one column at a time through SetValue, and
 * converts back with ToBusinessData. Both classes declare the table and key constants, which must
 * match.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationComponentRecord : BusinessData
    {
        #region "Constructor"

        public const string DatabaseTableName = "applicationcomponent";

        public const string DatabasePrimaryKeyName = "applicationcomponentid";

        /// <summary>
        /// componentidname and componentidtablename are selected as columns of their own, next to
        /// componentid; the two multi-lookup properties below work on data for that reference.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new[]
            {
                DatabasePrimaryKeyName,
                Fields.ApplicationId,
                Fields.ComponentId,
                "componentidname",
                "componentidtablename",
                "createdby",
                "createdon",
                Fields.Inactive,
                "modifiedby",
                "modifiedon",
                "validforexport"
            };
        }

        public ApplicationComponentRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        [IgnoreDataMember()]
        public Guid? ApplicationId
        {
            get => GetGuidValue(Fields.ApplicationId);
            set => this[Fields.ApplicationId] = value;
        }

        [IgnoreDataMember()]
        public Guid? ComponentId
        {
            get => GetGuidValue(Fields.ComponentId);
            set => this[Fields.ComponentId] = value;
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
        /// ApplicationId is a plain reference, so its name goes through the reference-field helper,
        /// while ComponentId below uses the multi-lookup helpers.
        /// </summary>
        [IgnoreDataMember()]
        public string ApplicationIdName
        {
            get => GetReferenceFieldValueName(Fields.ApplicationId);
            set => SetReferenceFieldValueName(Fields.ApplicationId, value);
        }

        [IgnoreDataMember()]
        public string ComponentIdName
        {
            get => GetMultilookupDisplayValue(Fields.ComponentId);
            set => SetMultilookupDisplayValue(Fields.ComponentId, value);
        }

        /// <summary>
        /// Reads and writes the table name that the base class holds for the ComponentId
        /// multi-lookup, which the Guid alone does not carry.
        /// </summary>
        [IgnoreDataMember()]
        public string ComponentIdTableName
        {
            get => GetMultilookupBusinessObjectName(Fields.ComponentId);
            set => SetMultilookupBusinessObjectName(Fields.ComponentId, value);
        }

        #endregion "Reference Field Properties"

        #region "methods"

        /// <summary>
        /// Lets the caller pick the columns, for example only Fields.ComponentId. The And filter
        /// holds one equality on applicationcomponentid.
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
        /// Uses the full column list and passes the flag on as IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Adds no condition, so inactive links are included in the result.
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
        /// Column names used by the typed properties and by GetFieldNames; the cached class below
        /// repeats them as literals.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";

            public static readonly string ComponentId = "componentid";

            public static readonly string Inactive = "inactive";
        }

        #endregion "Internal class"
    }

    [DataContract]
    public class ApplicationComponent : CachedInstance
    {
        #region "Constructor"

        public const string DatabaseTableName = "applicationcomponent";

        public const string DatabasePrimaryKeyName = "applicationcomponentid";

        public ApplicationComponent() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        [DataMember()]
        public Guid? ApplicationId { get; set; }

        [DataMember()]
        public Guid? ComponentId { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        #endregion "Properties"

        #region "Operation Methods"

        internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Reuses the record's column list, so the name and table-name columns are fetched as
			// well, although SetValue has no case for them.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationComponentRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return dataQuery;
		}

		/// <summary>
		/// When includeInactive is false, only links whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationComponentRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			return dataQuery;
		}

        /// <summary>
        /// A null value is skipped, leaving the earlier value as it was. The componentidname and
        /// componentidtablename columns fall through the switch, so the cached copy keeps only the
        /// component Guid. Inactive must arrive as a boxed bool, or the cast throws.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
			{
                return;
			}

            switch (field.ToLower())
            {
                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;

                case "componentid":
                    this.ComponentId = ToGuid(value);
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // The key sets DataId and Id to the same Guid. A value that ToGuid yields as null
                // makes .Value throw InvalidOperationException.
                case "applicationcomponentid":
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes the two reference Guids and the inactive flag, nulls included; no component name
        /// or table name is set on the record. The key is written only when DataId is not
        /// Guid.Empty. The as cast gives null for a T unrelated to ApplicationComponentRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            ApplicationComponentRecord record = new ApplicationComponentRecord();
            record["applicationid"] = this.ApplicationId;
            record["componentid"] = this.ComponentId;
            record["inactive"] = this.Inactive;

			if (this.DataId != Guid.Empty)
			{
				record["applicationcomponentid"] = this.DataId;
			}
                
			return record as T;
        }

        #endregion "Operation Methods"
    }
}
