/*
 * Cached metadata form of a businessobjectfunctionquery row. Values live in plain properties that
 * SetValue fills column by column, and ToBusinessData copies them into an indexer-based
 * BusinessObjectFunctionQueryRecord. RetrieveById and RetrieveAll run the id query and the
 * unfiltered list query through the platform DbContext's cache retrieval methods. The ICacheData
 * members group cached entries by the owning function id. The request-driven list query adds
 * display-name joins unless importMode is set, orders by name then key, and applies paging and a
 * parent filter.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;


namespace TorroVo.Sdk.SystemEntities
{
#pragma warning disable 1591 
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
	public class BusinessObjectFunctionQuery: MetadataBase, ICacheData
    {
		public const string DatabaseTableName = "businessobjectfunctionquery";
		public const string DatabasePrimaryKeyName = "businessobjectfunctionqueryid"; 

		private string[] GetFields()
		{
			return new string[] {  DatabasePrimaryKeyName ,
				"businessobjectfunctionid",
				"canbecustomized",
				"name",
				"originatingproductid",
				"querydefinition",
				"systemcreated"
			};
        }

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
				"querydefinition",
				"systemcreated"
			};
        }

		public BusinessObjectFunctionQuery() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
#region properties

        /// <summary>
        /// Values live in these auto-properties rather than a column store. A new column therefore
        /// needs a case in SetValue, a line in ToBusinessData, and entries in both field lists.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public Guid? BusinessObjectFunctionId { get; set; }
   
        [System.Runtime.Serialization.DataMemberAttribute()]
		public string Name { get; set; }
   
        [System.Runtime.Serialization.DataMemberAttribute()]
		public string QueryDefinition { get; set; }
   
        [System.Runtime.Serialization.DataMemberAttribute()]
		public bool? SystemCreated { get; set; }
   
        [System.Runtime.Serialization.DataMemberAttribute()]
		public bool? CanBeCustomized { get; set; }
   
#region shouldserialize

		/// <summary>
		/// XmlSerializer and Json.NET skip these properties when null. Name and QueryDefinition
		/// have no such method, so they are always considered.
		/// </summary>
		public bool ShouldSerializeBusinessObjectFunctionId()
		{
			return this.BusinessObjectFunctionId != null;
		}

		public bool ShouldSerializeSystemCreated()
		{
			return this.SystemCreated != null;
		}

		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized != null;
		}

#endregion
#endregion

		/// <summary>
		/// Maps a lowercased column name to its property. A null value returns before the switch,
		/// so the property keeps its previous value. Bool columns must arrive as a boxed bool,
		/// otherwise the cast throws. An unknown column name matches no case and is ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
        {
			if (value == null) return;

			switch (field.ToLower())
            {
				case "businessobjectfunctionid":
					this.BusinessObjectFunctionId = ToGuid(value);
                    return;
				case "name":
					this.Name = (string) value;
                    return;
				case "querydefinition":
					this.QueryDefinition = (string) value;
                    return;
				case "systemcreated":
					this.SystemCreated = (bool?)value;
                    return;
				case "canbecustomized":
					this.CanBeCustomized = (bool?)value;
                    return;
				case "originatingproductid":
					this.OriginatingProductId = ToGuid(value);
                    return;
				// The key case sets both DataId and Id. Value is read on the result of ToGuid, so
				// it throws if ToGuid returns null.
				case DatabasePrimaryKeyName:
					this.DataId = (this.ToGuid(value)).Value;
					this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held by either reference column; any other name, the primary key
        /// included, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectfunctionid":
                    return BusinessObjectFunctionId;
                case "originatingproductid":
                    return OriginatingProductId;
                default:
                    return null;
            }
        } 

		/// <summary>
		/// Copies every property, nulls included, into a new record through its indexer, using the
		/// same column keys as SetValue.
		/// </summary>
		public override T ToBusinessData<T>()
        {
			BusinessObjectFunctionQueryRecord businessData = new BusinessObjectFunctionQueryRecord();
			businessData["businessobjectfunctionid"] = this.BusinessObjectFunctionId;
			businessData["name"] = this.Name;
			businessData["querydefinition"] = this.QueryDefinition;
			businessData["systemcreated"] = this.SystemCreated;
			businessData["canbecustomized"] = this.CanBeCustomized;
			businessData["originatingproductid"] = this.OriginatingProductId;
			// A DataId of Guid.Empty leaves the key column unset on the record instead of writing
			// an empty key.
			if(this.DataId != Guid.Empty) businessData[DatabasePrimaryKeyName] = this.DataId;


            // The as operator yields null, rather than throwing, when T is not compatible with
            // BusinessObjectFunctionQueryRecord.
            return businessData as T;
        }

#region query methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		/// <summary>
		/// Unfiltered query over the base columns, without joins or ordering; RetrieveAll loads
		/// every row through it.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
			return query;
		}
		/// <summary>
		/// With formatted data, importMode skips the two systemuser joins and their name columns,
		/// while function and product names are still joined. For example, importMode true adds two
		/// joins and two name columns, and importMode false adds four of each.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);

			if (request.IncludeFormattedData == true)
			{
				if (!importMode)
                {
					query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				}
				if (!importMode)
				{
					query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				}

				query.Fields.Add(new DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

				if (!importMode)
				{
					query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);

				}
				if (!importMode)
				{
					query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
				}
				query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);

			}

            // Default order by name. With no SortOptions the result is [name asc,
            // businessobjectfunctionqueryid asc]; supplied SortOptions replace the name order, and
            // the key is still appended last.
            query.AddThisTableOrder("name", SortOrder.Ascending);
			

			//only paginate if supplied. 
			if (request.UsePaging == true)
			{
				// Paging requires PageNumber and RecordsPerPage to be non-null whenever UsePaging
				// is true, since Value is read on both.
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
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// Same parent rule as the parameter record. A validated named column wins, otherwise
			// BusinessObjectFunctionId is used, and nothing is added without ParentId.
			if  (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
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

		internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
		{
			return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectFunctionQuery>(RetrieveByIdQuery(id));

		}

		/// <summary>
		/// The typed results are copied into a List&lt;MetadataBase&gt; because the override must
		/// return base-typed entries.
		/// </summary>
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
		{
			List<MetadataBase> data = new List<MetadataBase>();
			data.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectFunctionQuery>(RetrieveMultipleQuery(true)));
			return data;
		}
       
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Only the first group id is used for grouping, and it is the owning function id. Value
		/// throws InvalidOperationException when BusinessObjectFunctionId is null, so a cached
		/// query needs its function id.
		/// </summary>
		public Guid CacheGroupId1 { get { return BusinessObjectFunctionId.Value; } }
		public bool StoreByName { get { return false; } }
		public bool StoreByGroupId1 { get { return true; } }
		public bool StoreByGroupId2 { get { return false; } }
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } }

		/// <summary>
		/// Builds a new view on each read, so changes made to one result do not reach the next. The
		/// three entity columns are added before the standard ones.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				PublishedDataView view = new PublishedDataView();
				view.DefaultView = true;
				view.AddColumn(BusinessObjectFunctionQueryProperties.Name, "Name", 250, 4, true, Enums.DataType.Unknown);
				view.AddColumn(BusinessObjectFunctionQueryProperties.SystemCreated, "System Created?", 150, 6, false, Enums.DataType.Unknown);
				view.AddColumn(BusinessObjectFunctionQueryProperties.CanBeCustomized, "Customizable?", 120, 7, false, Enums.DataType.Unknown);

				view.AddStandardColumns();
				return view;
			}
		}

    }

	#region Entity Properties

	/// <summary>
	/// Column-name constants matching the strings used by SetValue, ToBusinessData and the queries
	/// above; DataView reads Name, SystemCreated and CanBeCustomized from here.
	/// </summary>
	public static class BusinessObjectFunctionQueryProperties
	{
		public static readonly string DatabaseTableName = "businessobjectfunctionquery";

		public static readonly string DatabasePrimaryKeyName = "businessobjectfunctionqueryid";

		public static readonly string PrimaryFieldName = "name";


		public static readonly string BusinessObjectFunctionId = "businessobjectfunctionid";
		public static readonly string Name = "name";
		public static readonly string QueryDefinition = "querydefinition";
		public static readonly string SystemCreated = "systemcreated";
		public static readonly string CanBeCustomized = "canbecustomized";
		public static readonly string OriginatingProductId = "originatingproductid";


		public static readonly string BusinessObjectFunctionIdName = "businessobjectfunctionid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";


		public static readonly int Name_MaxLength = 200;
		public static readonly int BusinessObjectFunctionIdName_MaxLength = 128;
		public static readonly int OriginatingProductIdName_MaxLength = 200;

	}
#pragma warning restore 1591

	#endregion
}
