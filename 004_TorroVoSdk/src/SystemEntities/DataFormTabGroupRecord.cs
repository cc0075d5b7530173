using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Provides support API to access the functionality of "dataformtabgroup" business entity
	/// </summary>
	/// <remarks>Data Form TabGroup</remarks>
	[DataContract]
	public class DataFormTabGroupRecord : BusinessData
	{
		#region "Constants"
		/// <summary>
		/// The unique name of the business entity supported by this API class
		/// </summary>
		public const string DatabaseTableName = "dataformtabgroup";

		/// <summary>
		/// Gets the field name of the primary key field for this business entity
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataformtabgroupid";

		/// <summary>
		/// Gets the field name of the primary field for this business entity
		/// </summary>
		public const string PrimaryFieldName = "name";
		#endregion
		#region "Constructors"
		/// <summary>
		/// Initializes a new instance of the <see cref="DataFormTabGroupRecord"/> class.
		/// </summary>
		public DataFormTabGroupRecord() : base("dataformtabgroup", "dataformtabgroupid")
		{
		}
		#endregion
		#region "Properties"
		/// <summary>
		/// (Attribute for _businessmoduleid)
		/// Dependency type - Simple
		/// Required Level - None
		/// </summary>
		/// <value>The property value (all attributes) _businessmoduleid</value>
		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			// Reads the reference id through GetGuidValue and returns null when the field holds no
			// value.
			get
			{
				return (Guid?)GetGuidValue("businessmoduleid");
			}
			set
			{
				this["businessmoduleid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _businessobjectid)
		/// DependsOn: _businessmoduleid
		/// Dependency type - Simple
		/// Required Level - None
		/// </summary>
		/// <value>The property value (all attributes) _businessobjectid</value>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get
			{
				return (Guid?)GetGuidValue("businessobjectid");
			}
			set
			{
				this["businessobjectid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _displayorder)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="DisplayOrder" /> value (all attributes) _displayorder</value>
		[IgnoreDataMember]
		public int? DisplayOrder
		{
			get
			{
				return this.GetFieldValue<int?>("displayorder");
			}
			set
			{
				this["displayorder"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _formid)
		/// Dependency type - Simple
		/// Required Level - None
		/// </summary>
		/// <value>The property value (all attributes) _formid</value>
		[IgnoreDataMember]
		public Guid? FormId
		{
			get
			{
				return (Guid?)GetGuidValue("formid");
			}
			set
			{
				this["formid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _inactive)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="Inactive" /> value (all attributes) _inactive</value>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				return this.GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _name)
		/// Dependency type - None
		/// Required Level - Application 
		/// </summary>
		/// <value>The property <see cref="Name" /> value (all attributes) _name</value>
		[IgnoreDataMember]
		public string Name
		{
			get
			{
				return this.GetFieldValue<string>("name");
			}
			set
			{
				this["name"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _navigationgroupid)
		/// DependsOn: _businessmoduleid
		/// Dependency type - Simple
		/// Required Level - None
		/// </summary>
		/// <value>The property value (all attributes) _navigationgroupid</value>
		[IgnoreDataMember]
		public Guid? NavigationGroupId
		{
			get
			{
				return (Guid?)GetGuidValue("navigationgroupid");
			}
			set
			{
				this["navigationgroupid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _securityprofileid)
		/// Dependency type - Simple
		/// Required Level - None
		/// </summary>
		/// <value>The property value (all attributes) _securityprofileid</value>
		[IgnoreDataMember]
		public Guid? SecurityProfileId
		{
			get
			{
				return (Guid?)GetGuidValue("securityprofileid");
			}
			set
			{
				this["securityprofileid"] = value;
			}
		}
		/// <summary>
		/// Display name of the referenced business module, kept beside the id so a caller can show
		/// it without a second query.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessmoduleid");
			}
			set {
				SetReferenceFieldValueName("businessmoduleid", value);
			}				
		}
		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessobjectid");
			}
			set {
				SetReferenceFieldValueName("businessobjectid", value);
			}				
		}
		[IgnoreDataMember]
		public string FormIdName
		{
			get
			{
				return GetReferenceFieldValueName("formid");
			}
			set {
				SetReferenceFieldValueName("formid", value);
			}				
		}
		[IgnoreDataMember]
		public string NavigationGroupIdName
		{
			get
			{
				return GetReferenceFieldValueName("navigationgroupid");
			}
			set {
				SetReferenceFieldValueName("navigationgroupid", value);
			}				
		}
		[IgnoreDataMember]
		public string SecurityProfileIdName
		{
			get
			{
				return GetReferenceFieldValueName("securityprofileid");
			}
			set {
				SetReferenceFieldValueName("securityprofileid", value);
			}				
		}
		#endregion
		/// <summary>
		/// Returns a <see cref="DataQuery"/> instance to retrieve a record with a given record id.
		/// If there are any calculated and formatted fields specified in fields parameter, these can be set to return raw data values
		/// instead of formatted values by using includeDisplayNameData parameter
		/// </summary>
		/// <param name="id">The Id of the record to retrieve</param>
		/// <param name="includeDisplayNameData">The flag to indicate whether to return raw data values if supported by the filed or property.</param>
		/// <param name="fields">The list of fields to retrieve, or all fields are retrieved if empty</param>
		/// <returns>An instance of <see cref="DataQuery"/></returns>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The filter is created with And so that conditions added after the primary key test
			// narrow the result instead of widening it.
			DataQuery q = new DataQuery(DataFormTabGroupRecord.DatabaseTableName, fields)
			{
				PrimaryKeyName = DataFormTabGroupRecord.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			// Matches exactly one record by primary key; the trailing null leaves the condition
			// without a table alias.
			q.AddThisTableCondition(DataFormTabGroupRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			
			return q;
		}
		/// <summary>
		/// Retrieves every field listed in GetFieldNames, so a field left out of that list is never
		/// loaded by this overload.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}
		public override DataQuery RetriveMultipleQuery()
		{
			// No filter is set here, so the query returns every record, inactive ones included.
			DataQuery dq = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DataFormTabGroupRecord.DatabasePrimaryKeyName };

			return dq;
		}
		#region "Field Names"
		/// <summary>
		/// Field names used when building conditions; they must match the keys the property getters
		/// and setters use.
		/// </summary>
		public static class Fields
		{
			public static readonly string BusinessModuleId = "businessmoduleid";
			public static readonly string BusinessObjectId = "businessobjectid";
			public static readonly string DisplayOrder = "displayorder";
			public static readonly string FormId = "formid";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string NavigationGroupId = "navigationgroupid";
			public static readonly string SecurityProfileId = "securityprofileid";
		}
		/// <summary>
		/// Gets field names for this record
		/// </summary>
		/// <returns>Field Names</returns>
		public static String[] GetFieldNames()
		{
			// Also lists audit and key columns that have no typed property, so a retrieved record
			// still carries them; a new property needs its name added here as well or it comes
			// back empty.
			return new String[]{
					"businessmoduleid",
					"businessobjectid",
					"createdby",
					"createdon",
					"dataformtabgroupid",
					"displayorder",
					"formid",
					"inactive",
					"modifiedby",
					"modifiedon",
					"name",
					"navigationgroupid",
					"securityprofileid",
					"validforexport"
					};
		}
		#endregion
	}
}
