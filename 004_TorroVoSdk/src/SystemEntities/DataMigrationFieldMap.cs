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
	/// Provides support API to access the functionality of "datamigrationfieldmap" business entity
	/// </summary>
	/// <remarks>Data Migration Field Map</remarks>
	[DataContract]
	public class DataMigrationFieldMap : BusinessData
	{
		#region "Constants"
		/// <summary>
		/// The unique name of the business entity supported by this API class
		/// </summary>
		public const string DatabaseTableName = "datamigrationfieldmap";

		/// <summary>
		/// Gets the field name of the primary key field for this business entity
		/// </summary>
		public const string DatabasePrimaryKeyName = "datamigrationfieldmapid";

		/// <summary>
		/// Gets the field name of the primary field for this business entity
		/// </summary>
		public const string PrimaryFieldName = "sourcefield";
		#endregion
		#region "Constructors"
		/// <summary>
		/// Initializes a new instance of the <see cref="DataMigrationFieldMap"/> class.
		/// </summary>
		public DataMigrationFieldMap() : base("datamigrationfieldmap", "datamigrationfieldmapid")
		{
		}
		#endregion
		#region "Properties"
		/// <summary>
		/// (Attribute for _datamigrationmapid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="DataMigrationMapId" /> value (all attributes) _datamigrationmapid</value>
		[IgnoreDataMember]
		public Guid? DataMigrationMapId
		{
			get
			{
				// The map this field mapping belongs to; null until set or loaded.
				return (Guid?)GetGuidValue("datamigrationmapid");
			}
			set
			{
				this["datamigrationmapid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _fieldtransformationid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="FieldTransformationId" /> value (all attributes) _fieldtransformationid</value>
		[IgnoreDataMember]
		public int? FieldTransformationId
		{
			get
			{
				// A pick-list key; its text and code come from FieldTransformationIdName and
				// FieldTransformationIdCode.
				return this.GetFieldValue<int?>("fieldtransformationid");
			}
			set
			{
				this["fieldtransformationid"] = value;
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
		/// (Attribute for _resolvebyfieldid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ResolveByFieldId" /> value (all attributes) _resolvebyfieldid</value>
		[IgnoreDataMember]
		public Guid? ResolveByFieldId
		{
			get
			{
				return (Guid?)GetGuidValue("resolvebyfieldid");
			}
			set
			{
				this["resolvebyfieldid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _sourcefield)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="SourceField" /> value (all attributes) _sourcefield</value>
		[IgnoreDataMember]
		public string SourceField
		{
			get
			{
				return this.GetFieldValue<string>("sourcefield");
			}
			set
			{
				this["sourcefield"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _sourcefieldorder)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="SourceFieldOrder" /> value (all attributes) _sourcefieldorder</value>
		[IgnoreDataMember]
		public int? SourceFieldOrder
		{
			get
			{
				// Position of the source field, stored as given; nothing here keeps the numbers
				// unique or gapless.
				return this.GetFieldValue<int?>("sourcefieldorder");
			}
			set
			{
				this["sourcefieldorder"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _targetfieldid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="TargetFieldId" /> value (all attributes) _targetfieldid</value>
		[IgnoreDataMember]
		public Guid? TargetFieldId
		{
			get
			{
				return (Guid?)GetGuidValue("targetfieldid");
			}
			set
			{
				this["targetfieldid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _validforexport)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ValidForExport" /> value (all attributes) _validforexport</value>
		[IgnoreDataMember]
		public bool? ValidForExport
		{
			get
			{
				// Unlike the other classes here, this one has a typed property for validforexport.
				return this.GetFieldValue<bool?>("validforexport");
			}
			set
			{
				this["validforexport"] = value;
			}
		}
		[IgnoreDataMember]
		public string DataMigrationMapIdName
		{
			get
			{
				return GetReferenceFieldValueName("datamigrationmapid");
			}
			set {
				SetReferenceFieldValueName("datamigrationmapid", value);
			}				
		}
		[IgnoreDataMember]
		public string FieldTransformationIdName
		{
			get
			{
				return GetReferenceFieldValueName("fieldtransformationid");
			}
			set {
				SetReferenceFieldValueName("fieldtransformationid", value);
			}				
		}
		[IgnoreDataMember]
		public string FieldTransformationIdCode
		{
			get {
				// Read-only, because the code comes from the pick-list definition.
				return GetPickListCode("fieldtransformationid");
			}
		}
		[IgnoreDataMember]
		public string ResolveByFieldIdName
		{
			get
			{
				return GetReferenceFieldValueName("resolvebyfieldid");
			}
			set {
				SetReferenceFieldValueName("resolvebyfieldid", value);
			}				
		}
		[IgnoreDataMember]
		public string TargetFieldIdName
		{
			get
			{
				return GetReferenceFieldValueName("targetfieldid");
			}
			set {
				SetReferenceFieldValueName("targetfieldid", value);
			}				
		}
		#endregion

		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// SourceField is the primary field, so it identifies the mapping for display.
			DataQuery q = new DataQuery(DataMigrationFieldMap.DatabaseTableName, fields)
			{
				PrimaryKeyName = DataMigrationFieldMap.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			q.AddThisTableCondition(DataMigrationFieldMap.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			
			return q;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}
		public override DataQuery RetriveMultipleQuery()
		{
			// Unfiltered, so mappings of every map are returned; filter on
			// Fields.DataMigrationMapId to get those of one map.
			DataQuery dq = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DataMigrationFieldMap.DatabasePrimaryKeyName };

			return dq;
		}
		#region "Field Names"
		public static class Fields
		{
			public static readonly string DataMigrationMapId = "datamigrationmapid";
			public static readonly string FieldTransformationId = "fieldtransformationid";
			public static readonly string Inactive = "inactive";
			public static readonly string ResolveByFieldId = "resolvebyfieldid";
			public static readonly string SourceField = "sourcefield";
			public static readonly string SourceFieldOrder = "sourcefieldorder";
			public static readonly string TargetFieldId = "targetfieldid";
			public static readonly string ValidForExport = "validforexport";
		}
		/// <summary>
		/// Gets field names for this record
		/// </summary>
		/// <returns>Field Names</returns>
		public static String[] GetFieldNames()
		{
			// Has no owner columns, unlike DataImportProcess; a new property needs its name added
			// here as well.
			return new String[]{
					"createdby",
					"createdon",
					"datamigrationfieldmapid",
					"datamigrationmapid",
					"fieldtransformationid",
					"inactive",
					"modifiedby",
					"modifiedon",
					"resolvebyfieldid",
					"sourcefield",
					"sourcefieldorder",
					"targetfieldid",
					"validforexport"
					};
		}
		#endregion
	}
}
