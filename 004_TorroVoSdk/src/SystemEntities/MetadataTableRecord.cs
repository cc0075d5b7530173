/*
 * Maps one row of the metadatatable table, with the same columns as MetadataTable but stored in
 * the base record's field store. This form adds change flags, previous values and a component type
 * display name. Its query builders fetch one record or many. In formatted mode they left-join
 * systemuser twice for creator and modifier names, and join optionsetvalue to turn the
 * componenttype number into text. Create and update both run the base validation and then cap the
 * four string columns at 128 characters.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class MetadataTableRecord : BusinessData
	{
		public const string DatabaseTableName = "metadatatable";
		public const string DatabasePrimaryKeyName = "metadatatableid";

		/// <summary>
		/// Narrow column list used by RetriveByIdQuery without formatted data and by
		/// RetriveMultipleQuery.
		/// </summary>
		private String[] GetFields()
		{
			return new String[] 
			{
                DatabasePrimaryKeyName, "alwaysoverwrite", "componenttype", "ismetadata", "parenttable", "primaryfield", "producttypeid", "referencefield", "tablename"
			};
		}

		/// <summary>
		/// Full column list with the audit columns. The formatted queries need it because they join
		/// systemuser on createdby and modifiedby.
		/// </summary>
		private String[] GetAllFields()
		{
			return new string[] 
			{
                "alwaysoverwrite", "componenttype", "createdby", "createdon", "ismetadata", DatabasePrimaryKeyName, "modifiedby", "modifiedon", "parenttable", "primaryfield", "producttypeid", "referencefield", "tablename"
			};
		}

		public MetadataTableRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Each property reads and writes the base field store under its lower-case column name.
		/// The HasChanged and OldValue members further down query the same keys, so a key must be
		/// renamed in all three places.
		/// </summary>
		[IgnoreDataMember]
		public String TableName
		{
			get
			{
				return GetFieldValue<System.String>("tablename");
			}
			set
			{
				this["tablename"] = value;
			}
		}

		[IgnoreDataMember]
		public String PrimaryField
		{
			get
			{
				return GetFieldValue<System.String>("primaryfield");
			}
			set
			{
				this["primaryfield"] = value;
			}
		}

		/// <summary>
		/// Nullable booleans and integers let an unset column stay null. The ShouldSerialize
		/// methods rely on this to leave those values out of XML output.
		/// </summary>
		[IgnoreDataMember]
		public Boolean? IsMetadata
		{
			get
			{
				return GetFieldValue<System.Boolean?>("ismetadata");
			}
			set
			{
				this["ismetadata"] = value;
			}
		}

		[IgnoreDataMember]
		public Int32? ComponentType
		{
			get
			{
				return GetFieldValue<System.Int32?>("componenttype");
			}
			set
			{
				this["componenttype"] = value;
			}
		}

		[IgnoreDataMember]
		public Boolean? AlwaysOverwrite
		{
			get
			{
				return GetFieldValue<System.Boolean?>("alwaysoverwrite");
			}
			set
			{
				this["alwaysoverwrite"] = value;
			}
		}

		[IgnoreDataMember]
		public Int32? ProductTypeId
		{
			get
			{
				return GetFieldValue<System.Int32?>("producttypeid");
			}
			set
			{
				this["producttypeid"] = value;
			}
		}

		[IgnoreDataMember]
		public String ParentTable
		{
			get
			{
				return GetFieldValue<System.String>("parenttable");
			}
			set
			{
				this["parenttable"] = value;
			}
		}

		[IgnoreDataMember]
		public String ReferenceField
		{
			get
			{
				return GetFieldValue<System.String>("referencefield");
			}
			set
			{
				this["referencefield"] = value;
			}
		}

		/// <summary>
		/// Change flags compare the current value of a column with the value tracked by the base
		/// record.
		/// </summary>
		[XmlIgnore]
		public Boolean TableNameHasChanged
		{
			get
			{
				return HasChanged("tablename");
			}
		}

		[XmlIgnore]
		public Boolean PrimaryFieldHasChanged
		{
			get
			{
				return HasChanged("primaryfield");
			}
		}

		[XmlIgnore]
		public Boolean IsMetadataHasChanged
		{
			get
			{
				return HasChanged("ismetadata");
			}
		}

		[XmlIgnore]
		public Boolean ComponentTypeHasChanged
		{
			get
			{
				return HasChanged("componenttype");
			}
		}

		[XmlIgnore]
		public Boolean AlwaysOverwriteHasChanged
		{
			get
			{
				return HasChanged("alwaysoverwrite");
			}
		}

		[XmlIgnore]
		public Boolean ProductTypeIdHasChanged
		{
			get
			{
				return HasChanged("producttypeid");
			}
		}

		[XmlIgnore]
		public Boolean ParentTableHasChanged
		{
			get
			{
				return HasChanged("parenttable");
			}
		}

		[XmlIgnore]
		public Boolean ReferenceFieldHasChanged
		{
			get
			{
				return HasChanged("referencefield");
			}
		}

		/// <summary>
		/// Previous values return what the column held before its current value, as tracked by the
		/// base record.
		/// </summary>
		[XmlIgnore]
		public String TableNameOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.String>("tablename");
			}
		}

		[XmlIgnore]
		public String PrimaryFieldOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.String>("primaryfield");
			}
		}

		[XmlIgnore]
		public Boolean? IsMetadataOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.Boolean?>("ismetadata");
			}
		}

		[XmlIgnore]
		public Int32? ComponentTypeOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.Int32?>("componenttype");
			}
		}

		[XmlIgnore]
		public Boolean? AlwaysOverwriteOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.Boolean?>("alwaysoverwrite");
			}
		}

		[XmlIgnore]
		public Int32? ProductTypeIdOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.Int32?>("producttypeid");
			}
		}

		[XmlIgnore]
		public String ParentTableOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.String>("parenttable");
			}
		}

		[XmlIgnore]
		public String ReferenceFieldOldValue
		{
			get
			{
				return GetPreviousFieldValue<System.String>("referencefield");
			}
		}

		/// <summary>
		/// XmlSerializer ShouldSerialize pattern: each nullable value is written only when it has a
		/// value.
		/// </summary>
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
		/// Display text for the componenttype number, kept apart from ComponentType itself. Setting
		/// it does not change the stored number.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String ComponentTypeName
		{
			get
			{
				return GetReferenceFieldValueName("componenttype");
			}
			set
			{
				SetReferenceFieldValueName("componenttype", value);
			}
		}

		/// <summary>
		/// Builds the query for one record. In formatted mode it adds the full columns and the
		/// creator and modifier names, plus the component type's text under componenttype_cwname.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			if (includeFormattedData)
			{
				query.AddThisTableFields(this.GetAllFields());
						

						// Each DataField reads a column from a join alias and returns it under an
						// output alias. For example, "text" from "optionsetvaluecomponenttype"
						// comes back as "componenttype_cwname".
						query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
						query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
						query.Fields.Add(new DataField("text", "optionsetvaluecomponenttype", "componenttype_cwname"));

				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				// The optionsetvalue join is created through AddFilteredRelationship with a fixed
				// Guid argument. AddFieldJoin then matches the joined row's numericcode to this
				// table's componenttype. For example, a componenttype of 3 pairs with the
				// optionsetvalue row whose numericcode is 3.
				var optionsetJoin = query.AddFilteredRelationship("optionsetvalue", "optionsetvaluecomponenttype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("aedc3248-041c-ea11-9c16-1866da1e4209"), false);
				optionsetJoin.AddFieldJoin("numericcode", MetadataTableRecord.DatabaseTableName, "componenttype");
			}
			// The key condition is added on both branches, so the query can return at most the row
			// with this id.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
			};
		}

		/// <summary>
		/// Builds the list query from a request. It always selects all columns, then adds the
		/// formatted joins if asked, then ordering, paging and a keyword search. This class does
		/// not apply a parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Add relationship if need to include formatted data
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("text", "optionsetvaluecomponenttype", "componenttype_cwname"));

                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                var optionsetJoin = query.AddFilteredRelationship("optionsetvalue", "optionsetvaluecomponenttype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("aedc3248-041c-ea11-9c16-1866da1e4209"), false);
                optionsetJoin.AddFieldJoin("numericcode", MetadataTableRecord.DatabaseTableName, "componenttype");
            }

            query.AddThisTableOrder("tablename", SortOrder.Ascending);

            // Apply paging if enabled
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both be set. Calling
                // .Value on a null nullable throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Apply sorting if enabled
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the default tablename order, and the key order is
                // always appended. With no options the order is tablename, then metadatatableid.
                // With options [X] it is X, then metadatatableid.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // By default sort it by its primary key in ascending
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);


            // Return records that the keyword is found in one of the following fields as listed below:
                // TableName
            if (request.SearchBy.IsNotEmpty())
            {
                // The keyword becomes a single Like condition on TableName inside a nested Or
                // group.
                query.Filter
                    .AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "TableName", ConditionOperatorType.Like, request.SearchBy);

            }
            return query;
		}
		/// <summary>
		/// All four string columns are limited to 128 characters, the same limits listed in
		/// MetadataTableProperties. A null value is passed through to ThrowIfMaxLengthExceed as it
		/// is.
		/// </summary>
		void ValidateMaxLength()
        {
			ParameterHandler.ThrowIfMaxLengthExceed(this.TableName, "TableName", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(this.PrimaryField, "PrimaryField", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(this.ParentTable, "ParentTable", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(this.ReferenceField, "ReferenceField", "Validation", 128);
        }


    /// <summary>
    /// Serializers do not run the constructor, so the table and key names have to be set again
    /// here.
    /// </summary>
    [System.Runtime.Serialization.OnDeserializing]
    private void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
    {
		BusinessObjectName = DatabaseTableName;
		PrimaryKeyName = DatabasePrimaryKeyName;
	
    }
    
    /// <summary>
    /// Create adds only the length checks to the base rules. No column is required here.
    /// </summary>
    internal override void ValidateForCreate()
    {
                base.ValidateForCreate();
				this.ValidateMaxLength();
        }

        internal override void ValidateForUpdate()
    {
                // Update runs the same length checks as create.
                base.ValidateForUpdate();
				this.ValidateMaxLength();
        }
		}
}
