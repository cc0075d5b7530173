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
	/// Provides support API to access the functionality of "dataimportprocesserror" business entity
	/// </summary>
	/// <remarks>Data Import Process Error</remarks>
	[DataContract]
	public class DataImportProcessError : BusinessData
	{
		#region "Constants"
		/// <summary>
		/// The unique name of the business entity supported by this API class
		/// </summary>
		public const string DatabaseTableName = "dataimportprocesserror";

		/// <summary>
		/// Gets the field name of the primary key field for this business entity
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataimportprocesserrorid";
		#endregion
		#region "Constructors"
		/// <summary>
		/// Initializes a new instance of the <see cref="DataImportProcessError"/> class.
		/// </summary>
		public DataImportProcessError() : base("dataimportprocesserror", "dataimportprocesserrorid")
		{
		}
		#endregion
		#region "Properties"
		/// <summary>
		/// (Attribute for _dataimportprocessid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="DataImportProcessId" /> value (all attributes) _dataimportprocessid</value>
		[IgnoreDataMember]
		public Guid? DataImportProcessId
		{
			get
			{
				// Reference to the import run this error belongs to; it returns null for an error
				// not tied to a run.
				return (Guid?)GetGuidValue("dataimportprocessid");
			}
			set
			{
				this["dataimportprocessid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _errortypeid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ErrorTypeId" /> value (all attributes) _errortypeid</value>
		/// <remarks>Holds the id which represents the type of error this record holds.</remarks>
		[IgnoreDataMember]
		public int? ErrorTypeId
		{
			get
			{
				// A pick-list key; its text and code come from ErrorTypeIdName and
				// ErrorTypeIdCode.
				return this.GetFieldValue<int?>("errortypeid");
			}
			set
			{
				this["errortypeid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _field)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="Field" /> value (all attributes) _field</value>
		/// <remarks>Holds the name of the Field that has error.</remarks>
		[IgnoreDataMember]
		public string Field
		{
			get
			{
				return this.GetFieldValue<string>("field");
			}
			set
			{
				this["field"] = value;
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
		/// (Attribute for _message)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="Message" /> value (all attributes) _message</value>
		[IgnoreDataMember]
		public string Message
		{
			get
			{
				return this.GetFieldValue<string>("message");
			}
			set
			{
				this["message"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _rowid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="RowId" /> value (all attributes) _rowid</value>
		[IgnoreDataMember]
		public int? RowId
		{
			get
			{
				// Row number in the import data that caused the error; null when the error does
				// not concern one row.
				return this.GetFieldValue<int?>("rowid");
			}
			set
			{
				this["rowid"] = value;
			}
		}
		[IgnoreDataMember]
		public string DataImportProcessIdName
		{
			get
			{
				return GetReferenceFieldValueName("dataimportprocessid");
			}
			set {
				SetReferenceFieldValueName("dataimportprocessid", value);
			}				
		}
		[IgnoreDataMember]
		public string ErrorTypeIdName
		{
			get
			{
				return GetReferenceFieldValueName("errortypeid");
			}
			set {
				SetReferenceFieldValueName("errortypeid", value);
			}				
		}
		[IgnoreDataMember]
		public string ErrorTypeIdCode
		{
			get {
				// Read-only, because the code comes from the pick-list definition.
				return GetPickListCode("errortypeid");
			}
		}
		#endregion

		/// <summary>
		/// This class has no PrimaryFieldName constant, so callers needing a display field must
		/// pick one themselves.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			DataQuery q = new DataQuery(DataImportProcessError.DatabaseTableName, fields)
			{
				PrimaryKeyName = DataImportProcessError.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			// Matches one error by its own key, not by the import run; filter on
			// Fields.DataImportProcessId to get all errors of a run.
			q.AddThisTableCondition(DataImportProcessError.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			
			return q;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}
		public override DataQuery RetriveMultipleQuery()
		{
			// Unfiltered, so every error of every run is returned.
			DataQuery dq = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DataImportProcessError.DatabasePrimaryKeyName };

			return dq;
		}
		#region "Field Names"
		public static class Fields
		{
			public static readonly string DataImportProcessId = "dataimportprocessid";
			public static readonly string ErrorTypeId = "errortypeid";
			public static readonly string Field = "field";
			public static readonly string Inactive = "inactive";
			public static readonly string Message = "message";
			public static readonly string RowId = "rowid";
		}
		/// <summary>
		/// Gets field names for this record
		/// </summary>
		/// <returns>Field Names</returns>
		public static String[] GetFieldNames()
		{
			// Every name here is loaded by the full-record queries; a new property needs its name
			// added too.
			return new String[]{
					"createdby",
					"createdon",
					"dataimportprocesserrorid",
					"dataimportprocessid",
					"errortypeid",
					"field",
					"inactive",
					"message",
					"modifiedby",
					"modifiedon",
					"ownerid",
					"owningbusinessunitid",
					"rowid",
					"validforexport"
					};
		}
		#endregion
	}
}
