/*
 * Typed record over the businessobjectfunctionparameter table. Each property reads and writes one
 * column through the inherited string-keyed indexer and getters, and companion members report
 * whether that column changed, its previous value, and a display name for referenced rows. The
 * query methods build DataQuery objects, either for one row by id or for a filtered, sorted and
 * optionally paged list. When formatted data is requested, they add left joins that fetch display
 * names. Validation refuses updates to three fixed columns and checks the function id and Name on
 * both create and update. A static class at the end holds column names and length limits for the
 * businessobjectfunction table.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
#pragma warning disable 1591 
    /// <summary>
    /// Columns are not held in fields of this class; every typed property goes through the
    /// inherited indexer and getters by lowercase column key. Those key strings must match the ones
    /// in GetFields, GetAllFields and the query joins, or a property would read a column the
    /// queries never load.
    /// </summary>
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class BusinessObjectFunctionParameterRecord : BusinessData
    {

		/// <summary>
		/// Both constants go to the base constructor, and they are reused by OnDeserializing and by
		/// every query built below.
		/// </summary>
		public const string DatabaseTableName = "businessobjectfunctionparameter";
		public const string DatabasePrimaryKeyName = "businessobjectfunctionparameterid";

		/// <summary>
		/// Base column list: the primary key plus the six data columns, without the createdby,
		/// createdon, modifiedby and modifiedon audit columns that GetAllFields adds.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {  	DatabasePrimaryKeyName,
				"businessobjectfunctionid",
				"canbecustomized",
				"name",
				"originatingproductid",
				"parameterorder",
				"parametertype",
				"systemcreated" 
			};
        }

		/// <summary>
		/// Full column list including the audit columns. RetrieveMultipleQuery(request) always
		/// starts from it, while RetriveByIdQuery adds it only when formatted data is requested.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] { "businessobjectfunctionid",
				DatabasePrimaryKeyName,
				"canbecustomized",
				"createdby",
				"createdon",
				"modifiedby",
				"modifiedon",
				"name",
				"originatingproductid",
				"parameterorder",
				"parametertype",
				"systemcreated" 
			};
        }

		public BusinessObjectFunctionParameterRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
#region properties
#region get properties

		/// <summary>
		/// Guid columns are read through GetGuidValue and the other columns through
		/// GetFieldValue&lt;T&gt;. Setters pass the value, null included, straight to the indexer
		/// under the same column key.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? BusinessObjectFunctionId
		{
			get
			{
				return GetGuidValue("businessobjectfunctionid");

			}
			set
			{
				this["businessobjectfunctionid"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Name
		{
			get
			{
				return GetFieldValue<string>("name");

			}
			set
			{
				this["name"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public int? ParameterType
		{
			get
			{
				return GetFieldValue<int?>("parametertype");

			}
			set
			{
				this["parametertype"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public int? ParameterOrder
		{
			get
			{
				return GetFieldValue<int?>("parameterorder");

			}
			set
			{
				this["parameterorder"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? SystemCreated
		{
			get
			{
				return GetFieldValue<bool?>("systemcreated");

			}
			set
			{
				this["systemcreated"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? CanBeCustomized
		{
			get
			{
				return GetFieldValue<bool?>("canbecustomized");

			}
			set
			{
				this["canbecustomized"] = value;;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get
			{
				return GetGuidValue("originatingproductid");

			}
			set
			{
				this["originatingproductid"] = value;;
			}
		}

#endregion
#region has changed

		/// <summary>
		/// The HasChanged group here and the OldValue group below use the same column keys as the
		/// setters above. Renaming a column therefore means changing every group, plus the field
		/// lists and the query joins.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessObjectFunctionIdHasChanged
		{
			get
			{
				return HasChanged("businessobjectfunctionid");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool NameHasChanged
		{
			get
			{
				return HasChanged("name");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ParameterTypeHasChanged
		{
			get
			{
				return HasChanged("parametertype");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ParameterOrderHasChanged
		{
			get
			{
				return HasChanged("parameterorder");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool SystemCreatedHasChanged
		{
			get
			{
				return HasChanged("systemcreated");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get
			{
				return HasChanged("canbecustomized");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get
			{
				return HasChanged("originatingproductid");
			}
		}

#endregion
#region get old values

		/// <summary>
		/// Old values follow the same split as the getters: Guid columns go through
		/// GetPreviousGuidValue, and the rest through GetPreviousFieldValue&lt;T&gt;.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Guid? BusinessObjectFunctionIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("businessobjectfunctionid");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string NameOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("name");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int? ParameterTypeOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("parametertype");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int? ParameterOrderOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("parameterorder");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool? SystemCreatedOldValue
		{
			get
			{
				return GetPreviousFieldValue<bool?>("systemcreated");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool? CanBeCustomizedOldValue
		{
			get
			{
				return GetPreviousFieldValue<bool?>("canbecustomized");

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("originatingproductid");

			}
		}

#endregion
#region shouldserialize

		/// <summary>
		/// These methods follow the ShouldSerializeX naming pattern that XmlSerializer and Json.NET
		/// recognize, so a null column is left out of their output. Name has no such method and is
		/// always considered.
		/// </summary>
		public bool ShouldSerializeBusinessObjectFunctionId()
		{
			return this.BusinessObjectFunctionId != null;
		}

		public bool ShouldSerializeParameterType()
		{
			return this.ParameterType != null;
		}

		public bool ShouldSerializeParameterOrder()
		{
			return this.ParameterOrder != null;
		}

		public bool ShouldSerializeSystemCreated()
		{
			return this.SystemCreated != null;
		}

		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized != null;
		}

		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId != null;
		}

#endregion

#region Reference Field Name

		/// <summary>
		/// Display-name companions for the two Guid reference columns. They are read and written
		/// through the base reference-name methods rather than the data indexer, so setting one
		/// does not change the Guid column itself.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string BusinessObjectFunctionIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessobjectfunctionid");
			}
			set
			{
				SetReferenceFieldValueName("businessobjectfunctionid", value);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get
			{
				return GetReferenceFieldValueName("originatingproductid");
			}
			set
			{
				SetReferenceFieldValueName("originatingproductid", value);
			}
		}

#endregion
#region Reference Name has changed

		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessObjectFunctionIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("businessobjectfunctionid");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}

#endregion

#region Reference Old Name

		[System.Xml.Serialization.XmlIgnore]
		public string BusinessObjectFunctionIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("businessobjectfunctionid");
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}

#endregion
        /// <summary>
        /// ParameterType is an integer, not a Guid, yet it gets a display name the same way. The
        /// formatted queries fetch option-set text for it under the alias parametertype_cwname.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ParameterTypeName
        {
            get
            {
                return GetReferenceFieldValueName("parametertype");
            }
            set
            {
                SetReferenceFieldValueName("parametertype", value);
            }
        }
#endregion


#region query methods
		/// <summary>
		/// Builds the single-row lookup from the base columns and an AND filter, with an equality
		/// condition on the primary key added last. With includeFormattedData, the audit columns
		/// are added and four left joins supply names for the function, product, creator and
		/// modifier. Each join has its own alias, so the two systemuser joins do not clash.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);

			if (includeFormattedData)
			{

				query.AddThisTableFields(GetAllFields());
				// The second DataField argument is the alias of a join added below, and the third
				// is the output column name; the alias and the join must stay in step.
				query.Fields.Add(new DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

				// Left joins keep the parameter row even when the referenced function, product or
				// user row is missing; the name column then comes back empty.
				query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
#region formattedvalues

				query.Fields.Add(new DataField("text", "optionsetvalueparametertype", "parametertype_cwname"));
				// Option-set text for parametertype. The join to optionsetvalue is restricted on
				// optionsetid by the Guid passed here, and AddFieldJoin matches its numericcode
				// against this table's parametertype, so the integer code resolves to the text
				// column added above.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueparametertype", "optionsetid", Enums.JoinOperator.LeftJoin, Guid.Parse("361899df-53f6-415c-8161-9b620d151792"), false).AddFieldJoin("numericcode",DatabaseTableName, "parametertype");
#endregion

			}
			
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// Unfiltered, unordered list over the base columns, with no joins, paging or parent
		/// condition.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{

			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
			return query;
		}

		/// <summary>
		/// Steps run in this order: select all columns, optionally add display-name joins, set the
		/// default order, apply paging, let caller sort options replace the default, append the key
		/// as a final tiebreaker, then add the parent condition.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);

			if (request.IncludeFormattedData == true)
			{
				query.Fields.Add(new DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

				query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
#region formattedvalues

				query.Fields.Add(new DataField("text", "optionsetvalueparametertype", "parametertype_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueparametertype", "optionsetid", Enums.JoinOperator.LeftJoin, Guid.Parse("361899df-53f6-415c-8161-9b620d151792"), false).AddFieldJoin("numericcode",DatabaseTableName, "parametertype");
#endregion

			}

			// Default order by parameterorder. With no SortOptions the result is [parameterorder
			// asc, businessobjectfunctionparameterid asc]. With SortOptions [name desc] the Clear
			// below drops this default, giving [name desc, businessobjectfunctionparameterid asc].
			query.AddThisTableOrder("parameterorder", LorvoVia.Foundation.Enums.SortOrder.Ascending);

			//only paginate if supplied. 
			if (request.UsePaging == true)
			{
				// When UsePaging is true, both PageNumber and RecordsPerPage must be set; reading
				// Value on a null one throws InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			//when no sort supplied, use default for that business entity
			if ((request.SortOptions != null) && (request.SortOptions.Count > 0))
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			//always sort by id last
			query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

			// A named parent column takes precedence. With only ParentId set, the filter falls
			// back to BusinessObjectFunctionId. With no ParentId, no parent condition is added
			// even when a field name is given.
			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
			{
				// The caller-supplied column name is placed into the query, so it is checked as a
				// database object name before use.
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
				query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else if (request.ParentId.HasValue)
			{
				query.AddThisTableCondition("BusinessObjectFunctionId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
			

			return query;
		}

#endregion

		/// <summary>
		/// DataContractSerializer creates objects without running constructors, so the table and
		/// key names that the constructor passes to the base are set here instead.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

        #region validation

        /// <summary>
        /// Refuses, ignoring case, any field equal to the function id, SystemCreated or
        /// CanBeCustomized property-name constants; every other field is decided by the base rule.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            List<string> notAllowedUpdateFields = new string[] {  BusinessObjectFunctionParameterProperties.BusinessObjectFunctionId, 
															 BusinessObjectFunctionParameterProperties.SystemCreated,
                                                             BusinessObjectFunctionParameterProperties.CanBeCustomized
                                                           }.ToList();
            if (notAllowedUpdateFields.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
        }

        /// <summary>
        /// Base checks run first, then the shared field checks, so create and update apply the same
        /// rules to the function id and Name.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ValidateFields();
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ValidateFields();
        }

        /// <summary>
        /// Checks the function id, then whether Name is empty, then Name's form as a database
        /// object name. The first failing ParameterHandler check throws, so the later ones do not
        /// run.
        /// </summary>
        private void ValidateFields()
        {
            ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectFunctionId, "BusinessObjectFunctionId", "Validation");
            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            ParameterHandler.ThrowIfNotValidDBObjectName(this.Name, "Name", "Validation");
        }
        #endregion
    }
    #region property names
    /// <summary>
    /// Column-name constants for the businessobjectfunction table, which the formatted queries
    /// above join on businessobjectfunctionid. The _cwname strings are display-name aliases, and
    /// the MaxLength values are 128 or 200.
    /// </summary>
    public static class BusinessObjectFunctionProperties
	{
        public static readonly string DatabaseTableName = "businessobjectfunction";
        public static readonly string DatabasePrimaryKeyName = "businessobjectfunctionid";
        public static readonly string PrimaryFieldName = "functionname";


        public static readonly string BusinessObjectId = "businessobjectid"; 
        public static readonly string FunctionName = "functionname"; 
        public static readonly string SystemCreated = "systemcreated"; 
        public static readonly string CanBeCustomized = "canbecustomized"; 
        public static readonly string BusinessObjectFieldId = "businessobjectfieldid"; 
        public static readonly string OriginatingProductId = "originatingproductid"; 


        public static readonly string BusinessObjectIdName = "businessobjectid_cwname"; 
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname"; 
        public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname"; 

        public static readonly int FunctionName_MaxLength = 128; 
        public static readonly int BusinessObjectIdName_MaxLength = 128; 
        public static readonly int BusinessObjectFieldIdName_MaxLength = 128; 
        public static readonly int OriginatingProductIdName_MaxLength = 200; 


	}

	#endregion
#pragma warning restore 1591
}
