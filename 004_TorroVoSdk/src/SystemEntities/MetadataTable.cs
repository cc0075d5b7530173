/*
 * A cacheable form of a metadatatable row, holding plain auto-properties instead of the base field
 * store. SetValue fills those properties from column name/value pairs, and ToBusinessData copies
 * them into a MetadataTableRecord. The query builders select the narrow column list without joins.
 * DataView describes the default column layout. MetadataTableProperties holds the column names and
 * length limits shared with that view.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class MetadataTable : CachedInstance
	{
		public const string DatabaseTableName = "metadatatable";
		public const string DatabasePrimaryKeyName = "metadatatableid";

		/// <summary>
		/// Column list selected by both queries in this class. Audit columns are excluded.
		/// </summary>
		private String[] GetFields()
		{
			return new String[]
			{
				DatabasePrimaryKeyName, "alwaysoverwrite", "componenttype", "ismetadata", "parenttable", "primaryfield", "producttypeid", "referencefield", "tablename"
			};
		}

		private String[] GetAllFields()
		{
			return new string[]
			{
				"alwaysoverwrite", "componenttype", "createdby", "createdon", "ismetadata", DatabasePrimaryKeyName, "modifiedby", "modifiedon", "parenttable", "primaryfield", "producttypeid", "referencefield", "tablename"
			};
		}

		public MetadataTable() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		[DataMember]
		public string TableName { get; set; }
		
		[DataMember]
		public string PrimaryField { get; set; }
		
		[DataMember]
		public bool? IsMetadata { get; set; }
		
		[DataMember]
		public int? ComponentType { get; set; }
		
		[DataMember]
		public bool? AlwaysOverwrite { get; set; }
		
		[DataMember]
		public int? ProductTypeId { get; set; }
		
		[DataMember]
		public string ParentTable { get; set; }
		
		[DataMember]
		public string ReferenceField { get; set; }
		

		public bool ShouldSerializeIsMetadata()
		{
			return IsMetadata.HasValue;
		}

		public bool ShouldSerializeComponentType()
		{
			return ComponentType.HasValue;
		}

		public bool ShouldSerializeAlwaysOverwrite()
		{
			return AlwaysOverwrite.HasValue;
		}

		public bool ShouldSerializeProductTypeId()
		{
			return ProductTypeId.HasValue;
		}

		
		/// <summary>
		/// Populates one property from a column value. Null values return early, so a null column
		/// leaves the property unchanged. Field names are lower-cased before matching, so
		/// "TableName" and "tablename" behave alike, and unknown names are ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
				return;

			switch (field.ToLower())
			{
				case "tablename":
					TableName = (string)value;
					break;
				
				case "primaryfield":
					PrimaryField = (string)value;
					break;
				
				case "ismetadata":
					// The direct casts expect a boxed value of that exact type or null. For
					// example, a boxed long for componenttype throws InvalidCastException.
					IsMetadata = (bool?)value;
					break;
				
				case "componenttype":
					ComponentType = (int?)value;
					break;
				
				case "alwaysoverwrite":
					AlwaysOverwrite = (bool?)value;
					break;
				
				case "producttypeid":
					ProductTypeId = (int?)value;
					break;
				
				case "parenttable":
					ParentTable = (string)value;
					break;
				
				case "referencefield":
					ReferenceField = (string)value;
					break;
					
				// The key value sets both DataId and Id to the same Guid. The const is already
				// lower case, so it matches the lowered field name.
				case DatabasePrimaryKeyName:
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		internal override Guid? GetIdValue(string fieldName)
		{
			switch(fieldName.ToLower())
			{
				
			}
			return null;
		}

		/// <summary>
		/// Copies every property into a new MetadataTableRecord, including nulls. The key is set
		/// only when DataId is not Guid.Empty, so an unsaved instance yields a record without a
		/// key. The cast returns null if T is not compatible with MetadataTableRecord.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var data = new MetadataTableRecord();
		
			data["tablename"] = this.TableName;
			data["primaryfield"] = this.PrimaryField;
			data["ismetadata"] = this.IsMetadata;
			data["componenttype"] = this.ComponentType;
			data["alwaysoverwrite"] = this.AlwaysOverwrite;
			data["producttypeid"] = this.ProductTypeId;
			data["parenttable"] = this.ParentTable;
			data["referencefield"] = this.ReferenceField;


			if (this.DataId != Guid.Empty)
				data[DatabasePrimaryKeyName] = this.DataId;

			return data as T;
		}

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			// The key condition restricts the result to the row with this id.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		/// <summary>
		/// Returns every row with the narrow columns. includeInactive has no effect on this query.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			return query;
		}

		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		/// <summary>
		/// Builds a new default view on each get. The Component Type column reads the
		/// componenttype_cwname alias that MetadataTableRecord's formatted queries produce.
		/// Standard columns are appended after the listed ones.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				var view = new PublishedDataView()
				{
					DefaultView = true
				};
				view.AddColumn(MetadataTableProperties.TableName, "Table Name", 250, 1, true, DataType.Unknown);
				view.AddColumn(MetadataTableProperties.PrimaryField, "Primary Field", 250, 3, false, DataType.Unknown);
				view.AddColumn(MetadataTableProperties.IsMetadata, "Is Metadata?", 150, 4, false, DataType.Boolean);
				view.AddColumn(MetadataTableProperties.AlwaysOverwrite, "Always Overwrite", 150, 5, false, DataType.Boolean);
				view.AddColumn(MetadataTableProperties.ProductTypeId, "Associated Product", 200, 5, false, DataType.Unknown);
				view.AddColumn(MetadataTableProperties.ComponentTypeName, "Component Type", 250, 6, false, DataType.Unknown);
				view.AddColumn(MetadataTableProperties.ParentTable, "Parent", 250, 6, false, DataType.Unknown);
				view.AddColumn(MetadataTableProperties.ReferenceField, "Ref Field", 250, 6, false, DataType.Unknown);

				view.AddStandardColumns();
				return view;
			}
		}

	
	}

	/// <summary>
	/// Column-name constants used by DataView. PrimaryFieldName and TableName both resolve to
	/// "tablename".
	/// </summary>
	public static class MetadataTableProperties
	{
		public static readonly string DatabaseTableName = "metadatatable";
		public static readonly string DatabasePrimaryKeyName = "metadatatableid";
		public static readonly string PrimaryFieldName = "tablename";
		public static readonly string TableName = "tablename";
		public static readonly string PrimaryField = "primaryfield";
		public static readonly string IsMetadata = "ismetadata";
		public static readonly string ComponentType = "componenttype";
		public static readonly string AlwaysOverwrite = "alwaysoverwrite";
		public static readonly string ProductTypeId = "producttypeid";
		public static readonly string ParentTable = "parenttable";
		public static readonly string ReferenceField = "referencefield";

		public static readonly string ComponentTypeName = "componenttype_cwname";
		
		/// <summary>
		/// These 128-character limits match the ones MetadataTableRecord.ValidateMaxLength
		/// enforces.
		/// </summary>
		public static readonly int TableName_MaxLength= 128;
		public static readonly int PrimaryField_MaxLength= 128;
		public static readonly int ParentTable_MaxLength= 128;
		public static readonly int ReferenceField_MaxLength= 128;
		
	}
}
