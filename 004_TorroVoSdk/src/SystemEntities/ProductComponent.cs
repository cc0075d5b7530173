/*
 * Maps one row of the productcomponent table onto the BusinessData field store. Each row links a
 * component id to a product id and carries a type, an excluded flag and two text payloads. Typed
 * properties read and write named fields through the base indexer and getters, and the HasChanged
 * and OldValue companions expose base change tracking for the same field names. The query builders
 * return DataQuery objects for one record by key, a bare list, a request-driven filtered and paged
 * list, or all components of one product. The formatted variants left-join product and system user
 * rows for display names, and create and update validation check the component and product ids.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Product Component
    /// </summary>
    [Serializable, DataContract]
    public class ProductComponent : BusinessData
    {
    #region "Constructors"
    
        /// <summary>
        /// Table and key names passed to the base constructor and to every query builder here;
        /// OnDeserializing sets the same pair again, and ProductComponentProperties repeats these
        /// strings.
        /// </summary>
        public const string DatabaseTableName = "productcomponent";
        public const string DatabasePrimaryKeyName = "productcomponentid";

        /// <summary>
        /// Columns for the plain queries: the primary key plus every data column, without the audit
        /// columns createdby, createdon, modifiedby and modifiedon that GetAllFields adds. A new
        /// array is built on each call, so a caller that changes it cannot affect later queries.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "changedfields",
                "componentdata",
                "componentid",
                "componenttype",
                "excluded",
                "productid"
            };
        }

        /// <summary>
        /// Same data columns plus the four audit columns, in a different order; used by the
        /// formatted by-id query and always by the request-driven list query.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "changedfields",
                "componentdata",
                "componentid",
                "componenttype",
                "createdby",
                "createdon",
                "excluded",
                "modifiedby",
                "modifiedon",
                DatabasePrimaryKeyName,
                "productid"
            };
        }
        
        /// <summary>
        /// Hands the table and primary key names to BusinessData; data contract deserialization
        /// skips this constructor, which is why OnDeserializing sets the same values.
        /// </summary>
        public ProductComponent() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    #endregion
    #region "Properties"
    
    
        /// <summary>
        /// Component
        /// Component
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> ComponentId
        {
            get
            {
                // The property is only a typed view, kept out of data contract serialization by
                // IgnoreDataMember; the value sits in the base field store under componentid and
                // is read with the Guid-specific getter.
                return GetGuidValue("componentid");
            }
            set
            {
                // Writes go through the base indexer under the same key that HasChanged and
                // GetPreviousGuidValue are queried with, so the three strings must stay identical.
                this["componentid"] = value;
            }
        }
        
        /// <summary>
        /// productid
        /// Product
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> ProductId
        {
            get
            {
                return GetGuidValue("productid");
            }
            set
            {
                this["productid"] = value;
            }
        }
        
        /// <summary>
        /// Type
        /// TypeIndicator
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> ComponentType
        {
            get
            {
                // A null result means no type is stored; the Type property maps that null to enum
                // value 0.
                return GetFieldValue<int?>("componenttype");
            }
            set
            {
                this["componenttype"] = value;
            }
        }
        
        /// <summary>
        /// Excluded
        /// Bit
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> Excluded
        {
            get
            {
                // Three states: true, false or null when unset; ShouldSerializeExcluded leaves the
                // null case out of serialized output.
                return GetFieldValue<bool?>("excluded");
            }
            set
            {
                this["excluded"] = value;
            }
        }
        
        /// <summary>
        /// Changed Fields
        /// MultilineText
        /// </summary>
        [IgnoreDataMember]
        public string ChangedFields
        {
            get
            {
                return GetFieldValue<string>("changedfields");
            }
            set
            {
                this["changedfields"] = value;
            }
        }
        
        /// <summary>
        /// Component Data
        /// MultilineText
        /// </summary>
        [IgnoreDataMember]
        public string ComponentData
        {
            get
            {
                return GetFieldValue<string>("componentdata");
            }
            set
            {
                this["componentdata"] = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Component has changed.
        /// Component
        /// </summary>
        [XmlIgnore]
        public bool ComponentIdHasChanged
        {
            get
            {
                // Delegates to base change tracking by field name; XmlIgnore keeps these computed
                // flags out of XML output.
                return HasChanged("componentid");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Product has changed.
        /// Product
        /// </summary>
        [XmlIgnore]
        public bool ProductIdHasChanged
        {
            get
            {
                return HasChanged("productid");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Type has changed.
        /// TypeIndicator
        /// </summary>
        [XmlIgnore]
        public bool ComponentTypeHasChanged
        {
            get
            {
                return HasChanged("componenttype");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Excluded has changed.
        /// Bit
        /// </summary>
        [XmlIgnore]
        public bool ExcludedHasChanged
        {
            get
            {
                return HasChanged("excluded");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Changed Fields has changed.
        /// MultilineText
        /// </summary>
        [XmlIgnore]
        public bool ChangedFieldsHasChanged
        {
            get
            {
                return HasChanged("changedfields");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Component Data has changed.
        /// MultilineText
        /// </summary>
        [XmlIgnore]
        public bool ComponentDataHasChanged
        {
            get
            {
                return HasChanged("componentdata");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Component.
        /// Component
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Guid> ComponentIdOldValue
        {
            get
            {
                // Previous value held by base tracking, read with the Guid-specific getter to
                // match how ComponentId itself is read.
                return GetPreviousGuidValue("componentid");
            }
        }
        
        [XmlIgnore]
        public System.Nullable<System.Guid> ProductIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("productid");
            }
        }
        
        [XmlIgnore]
        public System.Nullable<int> ComponentTypeOldValue
        {
            get
            {
                return GetPreviousFieldValue<int?>("componenttype");
            }
        }
        
        [XmlIgnore]
        public System.Nullable<bool> ExcludedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excluded");
            }
        }
        
        [XmlIgnore]
        public string ChangedFieldsOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("changedfields");
            }
        }
        
        [XmlIgnore]
        public string ComponentDataOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("componentdata");
            }
        }                                                                                                                                                                                                                                                        
    #endregion
    #region "Methods"                                                
        /// <summary>
        /// These methods follow the ShouldSerialize naming pattern that XmlSerializer honours, so a
        /// null nullable field is omitted instead of written as nil. The two string properties have
        /// no such method.
        /// </summary>
        public bool ShouldSerializeComponentId()
			=> ComponentId != null;
            
        public bool ShouldSerializeProductId()
			=> ProductId != null;
            
        public bool ShouldSerializeComponentType()
			=> ComponentType != null;
            
        public bool ShouldSerializeExcluded()
			=> Excluded != null;
                                                                                                                                    
        /// <summary>
        /// productid_cwname
        /// Name
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string ProductIdName
        {
            get
            {
                // The product display name is kept by the base reference-name helpers against the
                // productid field, not as a column of this table; the formatted queries select it
                // under the alias productid_cwname.
                return GetReferenceFieldValueName("productid");
            }
            set
            {
                SetReferenceFieldValueName("productid", value);
            }
        }
        
        [XmlIgnore]
        public bool ProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("productid");
            }
        }
        
        [XmlIgnore]
        public string ProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("productid");
            }
        }
		
		
        /// <summary>
        /// Builds a query for the single row whose key equals id. Without formatted data it selects
        /// only GetFields. With formatted data it adds the audit columns and three left joins for
        /// the product name and the creator and modifier full names. The left joins keep the row
        /// when productid, createdby or modifiedby is null or matches nothing.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData == true)
            {
                query.AddThisTableFields(GetAllFields());
				// The second DataField argument matches the join alias given to
				// AddThisTableRelationship below, which ties each display field to its join.
				query.Fields.Add(new DataField("name", "productproductid", "productid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("product", "productid", "productid", JoinOperator.LeftJoin, "productproductid", 
false);
				// The systemuser table is joined twice under different aliases, once on createdby
				// and once on modifiedby, so the two names cannot overwrite each other.
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, 
"systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, 
"systemusermodifiedby", false);
			}
            // The key condition is added whether or not formatted data was requested, limiting the
            // result to the requested record.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Bare list query: plain fields, an empty AND filter, no order and no paging.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
                                            {
                                                PrimaryKeyName = DatabasePrimaryKeyName,
                                                Filter = new DataFilter(LogicalOperator.And)
                                            };
            return query;
        }

        /// <summary>
        /// Builds the list query in a fixed order: fields and optional joins, default sort, paging,
        /// caller sort, key tiebreaker, then the parent filter. Because it starts from
        /// GetAllFields, the audit columns are always selected here.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
                                            {
                                                PrimaryKeyName = DatabasePrimaryKeyName,
                                                Filter = new DataFilter(LogicalOperator.And)
                                            };

            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("name", "productproductid", "productid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("product", "productid", "productid", JoinOperator.LeftJoin, 
"productproductid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, 
"systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, 
"systemusermodifiedby", false);
            }


			// Default order by componenttype ascending; it survives only when the request carries
			// no sort options.
			query.AddThisTableOrder("componenttype", LorvoVia.Foundation.Enums.SortOrder.Ascending);
			
            // When UsePaging is set, PageNumber and RecordsPerPage must both have values, since
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

			if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
				// Caller sort options replace the default order entirely rather than being added
				// after it.
				query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

			// Appended in every case so rows that tie on the chosen sort come back in a stable
			// order. Example: with no sort options the order is componenttype asc,
			// productcomponentid asc; with options [componentid desc] it is componentid desc,
			// productcomponentid asc.
			query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
			
			// A caller-supplied parent column is checked as a valid database object name before it
			// becomes part of a condition. With only ParentId, the product id column is used. With
			// neither, or with a field name but no ParentId, no parent filter is added.
			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId != null)
			{
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
    			query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else if (request.ParentId != null)
			{
    			query.AddThisTableCondition("ProductId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
            return query;
        }
        
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization creates the object without running the constructor, so
            // the names the constructor would pass to the base are restored here.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName     = DatabasePrimaryKeyName;
        }
    #endregion
        /// <summary>
        /// ComponentType Option Set helper property
        /// </summary>
        public Enums.ProductComponentType Type
        {
            get
            {
                // A null componenttype reads as enum value 0, so an unset type and a stored 0 look
                // the same here; the cast does not check that the number is a defined member.
                return (Enums.ProductComponentType)(ComponentType ?? 0);
            }
        }


        /// <summary>
        /// Plain in-memory flag, not stored through the field indexer, so it takes no part in query
        /// field lists or change tracking here.
        /// </summary>
        internal bool Processed
        {
            get;
            set;
        }

        /// <summary>
        /// Selects every component of one product ordered by componentid ascending. Orders is
        /// replaced with a new list first, and there is no paging or key tiebreaker as in
        /// RetrieveMultipleQuery.
        /// </summary>
        internal DataQuery RetriveMultipleByProductId(Guid productId)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition("productid", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, productId);
            query.Orders = new List<OrderBy>();
            query.AddThisTableOrder("componentid", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            return query;
        }

        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            // After the base checks, creation requires both links, each passed through
            // ThrowIfGuidEmpty.
            ParameterHandler.ThrowIfGuidEmpty(ComponentId, "ComponentId", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(ProductId, "ProductId", "Validation");
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            // Only links the caller changed are checked, so an update that leaves ComponentId and
            // ProductId untouched passes these checks whatever they hold.
            if (this.ComponentIdHasChanged)
                ParameterHandler.ThrowIfGuidEmpty(ComponentId, "ComponentId", "Validation");
            if (this.ProductIdHasChanged)
                ParameterHandler.ThrowIfGuidEmpty(ProductId, "ProductId", "Validation");
        }
    }
}
