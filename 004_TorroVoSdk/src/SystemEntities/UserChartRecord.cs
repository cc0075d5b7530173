/*
 * Models the userchart table in two ways. UserChartRecord is a BusinessData row over a field store
 * with typed accessors, display names and a picklist code. UserChart is a cached, serializable
 * copy holding plain properties. Both classes use the same table, key and lowercase column names:
 * UserChart's queries borrow UserChartRecord.GetFieldNames, SetValue fills its properties from
 * query results, and ToBusinessData rebuilds a UserChartRecord, so a chart can move into the cache
 * and back. Adding a column needs matching edits in Fields, GetFieldNames, UserChart's properties,
 * SetValue and ToBusinessData.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using System;
    using System.Data;
    using System.Runtime.Serialization;

	/// <summary>
	/// Represents the record of the user chart records.
	/// </summary>
    [DataContract]
    public class UserChartRecord : BusinessData
    {
        public const string DatabaseTableName = "userchart";
        public const string DatabasePrimaryKeyName = "userchartid";
		/// <summary>
		/// PrimaryFieldName names the same column as Fields.Name.
		/// </summary>
		public const string PrimaryFieldName = "name";

		public UserChartRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[IgnoreDataMember]
		public string ChartDefinition
		{
			get
			{
				// String columns are returned as stored, with no conversion.
				return this.GetFieldValue<string>(Fields.ChartDefinition);
			}
			set
			{
				this[Fields.ChartDefinition] = value;
			}
		}

		[IgnoreDataMember]
		public int? ChartTypeId
		{
			get
			{
				// The value is read as int?, and the same charttypeid column also backs
				// ChartTypeIdName and ChartTypeIdCode below.
				return (int?)this.GetFieldValue<int?>(Fields.ChartTypeId);
			}
			set
			{
				this[Fields.ChartTypeId] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? DataViewId
		{
			get
			{
				// Each Guid reference column is read through GetGuidValue and has a matching Name
				// property below for its display name.
				return GetGuidValue(Fields.DataViewId);
			}
			set
			{
				this[Fields.DataViewId] = value;
			}
		}

		[IgnoreDataMember]
		public string Description
		{
			get
			{
				return this.GetFieldValue<string>(Fields.Description);
			}
			set
			{
				this[Fields.Description] = value;
			}
		}

		[IgnoreDataMember]
		public Boolean? Inactive
		{
			get
			{
				// The value is read as a nullable Boolean, so an unset field gives null rather
				// than false.
				return (Boolean?)this.GetFieldValue<Boolean?>(Fields.Inactive);
			}
			set
			{
				this[Fields.Inactive] = value;
			}
		}

		[IgnoreDataMember]
		public string Name
		{
			get
			{
				return this.GetFieldValue<string>(Fields.Name);
			}
			set
			{
				this[Fields.Name] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? OwningUserId
		{
			get
			{
				return GetGuidValue(Fields.OwningUserId);
			}
			set
			{
				this[Fields.OwningUserId] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? RecordTypeId
		{
			get
			{
				return GetGuidValue(Fields.RecordTypeId);
			}
			set
			{
				this[Fields.RecordTypeId] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? UserDataViewId
		{
			get
			{
				return GetGuidValue(Fields.UserDataViewId);
			}
			set
			{
				this[Fields.UserDataViewId] = value;
			}
		}

		[IgnoreDataMember]
		public Boolean? ValidForExport
		{
			get
			{
				return (Boolean?)this.GetFieldValue<Boolean?>(Fields.ValidForExport);
			}
			set
			{
				this[Fields.ValidForExport] = value;
			}
		}

		[IgnoreDataMember]
		public string ChartTypeIdName
		{
			get
			{
				// Reads the label kept with the charttypeid value, and the setter replaces only
				// that label, leaving the number unchanged.
				return this.GetReferenceFieldValueName(Fields.ChartTypeId);
			}
			set
			{
				this.SetReferenceFieldValueName(Fields.ChartTypeId, value);
			}
		}

		[IgnoreDataMember]
		public string ChartTypeIdCode
		{
			get
			{
				// Read-only because the code is derived by GetPickListCode from the current
				// charttypeid value.
				return this.GetPickListCode(Fields.ChartTypeId);
			}
		}

		[IgnoreDataMember]
		public string DataViewIdName
		{
			get
			{
				// Returns the display name stored beside the dataviewid reference, not the Guid.
				return this.GetReferenceFieldValueName(Fields.DataViewId);
			}
			set
			{
				this.SetReferenceFieldValueName(Fields.DataViewId, value);
			}
		}

		[IgnoreDataMember]
		public string OwningUserIdName
		{
			get
			{
				return this.GetReferenceFieldValueName(Fields.OwningUserId);
			}
			set
			{
				this.SetReferenceFieldValueName(Fields.OwningUserId, value);
			}
		}

		[IgnoreDataMember]
		public string RecordTypeIdName
		{
			get
			{
				return this.GetReferenceFieldValueName(Fields.RecordTypeId);
			}
			set
			{
				this.SetReferenceFieldValueName(Fields.RecordTypeId, value);
			}
		}

		[IgnoreDataMember]
		public string UserDataViewIdName
		{
			get
			{
				return this.GetReferenceFieldValueName(Fields.UserDataViewId);
			}
			set
			{
				this.SetReferenceFieldValueName(Fields.UserDataViewId, value);
			}
		}


		public static string[] GetFieldNames()
		{
			// Lists every column, including audit columns that have no typed property; UserChart's
			// queries reuse this list as well.
			return new string[]
			{
				Fields.ChartDefinition,
				Fields.ChartTypeId,
				"createdby",
				"createdon",
				Fields.DataViewId,
				Fields.Description,
				Fields.Inactive,
				"modifiedby",
				"modifiedon",
				Fields.Name,
				Fields.OwningUserId,
				Fields.RecordTypeId,
				DatabasePrimaryKeyName,
				Fields.UserDataViewId,
				Fields.ValidForExport,
			};
		}

		/// <summary>
		/// When called with no fields, params passes an empty array rather than null, and that
		/// empty array goes to DataQuery.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields);
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
            // Display-name data is requested only when the caller asks for it.
            query.IncludeDisplayNameData = includeDisplayNameData;
            // An And filter with one equality condition on userchartid selects the single chart
            // with this id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // This override always asks for the full column list and passes includeFormattedData
            // on as the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Without a filter, the query is not narrowed to any rows.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }


		/// <summary>
		/// Field-name constants shared by the properties, GetFieldNames and the queries; they are
		/// not const, so UserChart.SetValue repeats them as literals in its case labels.
		/// </summary>
		public static class Fields
        {
			public static readonly string ChartDefinition = "chartdefinition";
			public static readonly string ChartTypeId = "charttypeid";
			public static readonly string DataViewId = "dataviewid";
			public static readonly string Description = "description";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string OwningUserId = "owninguserid";
			public static readonly string RecordTypeId = "recordtypeid";
			public static readonly string UserDataViewId = "userdataviewid";
			public static readonly string ValidForExport = "validforexport";
        }
    }

    /// <summary>
    /// Represents the cached instance of a user chart.
    /// </summary>
    [DataContract]
    public class UserChart : CachedInstance
    {
        /// <summary>
        /// These are the same table, key and primary field as UserChartRecord, so both classes
        /// address the same rows.
        /// </summary>
        public const string DatabaseTableName = "userchart";
        public const string DatabasePrimaryKeyName = "userchartid";
        public const string PrimaryFieldName = "name";

        public UserChart() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Unlike UserChartRecord's accessors, these auto-properties are DataMembers, so their
        /// values serialize with the cached instance.
        /// </summary>
        [DataMember]
        public String ChartDefinition { get; set; }

        [DataMember]
        public Int32? ChartTypeId { get; set; }

        [DataMember]
        public Guid? DataViewId { get; set; }

        [DataMember]
        public String Description { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Guid? OwningUserId { get; set; }

        [DataMember]
        public Guid? RecordTypeId { get; set; }

        [DataMember]
        public Guid? UserDataViewId { get; set; }

        [DataMember]
        public Boolean? ValidForExport { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The column list comes from UserChartRecord, so the cache loads exactly the columns
            // the record type declares.
            var query = new DataQuery(DatabaseTableName, UserChartRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            // No filter is set, so this query is not narrowed to any subset of rows.
            var query = new DataQuery(DatabaseTableName, UserChartRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so a null column keeps the property's previous value
            // instead of clearing it.
            if (value == null)
            {
                return;
            }

            // Lowercasing the field name lets "ChartTypeId" match "charttypeid", and any name
            // without a case is ignored.
            switch (field.ToLower())
            {
                case "chartdefinition":
                    this.ChartDefinition = (String)value;
                    break;
                case "charttypeid":
                    // The value is unboxed to Int32?, so a boxed Int64 or Int16 throws
                    // InvalidCastException instead of converting.
                    this.ChartTypeId = (Int32?)value;
                    break;
                case "dataviewid":
                    this.DataViewId = ToGuid(value);
                    break;
                case "description":
                    this.Description = (String)value;
                    break;
                case "inactive":
                    this.Inactive = (Boolean?)value;
                    break;
                case "name":
                    this.Name = (String)value;
                    break;
                case "owninguserid":
                    this.OwningUserId = ToGuid(value);
                    break;
                case "recordtypeid":
                    this.RecordTypeId = ToGuid(value);
                    break;
                case "userdataviewid":
                    this.UserDataViewId = ToGuid(value);
                    break;
                case "validforexport":
                    this.ValidForExport = (Boolean?)value;
                    break;
                // The key case can be a label because DatabasePrimaryKeyName is a const, and
                // setting both DataId and Id keeps the two identities equal.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
                default:
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            UserChartRecord data = new UserChartRecord();
            data["chartdefinition"] = this.ChartDefinition;
            data["charttypeid"] = this.ChartTypeId;
            data["dataviewid"] = this.DataViewId;
            data["description"] = this.Description;
            data["inactive"] = this.Inactive;
            data["name"] = this.Name;
            data["owninguserid"] = this.OwningUserId;
            data["recordtypeid"] = this.RecordTypeId;
            data["userdataviewid"] = this.UserDataViewId;
            data["validforexport"] = this.ValidForExport;
            // The key is written only when one was loaded, so an unsaved chart yields a record
            // without a userchartid entry.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            // The as cast returns null when T is not UserChartRecord or one of its base types.
            return data as T;
        }
    }
}
