/*
 * OptionSet is a cached metadata entity for the "optionset" table. SetValue fills it one column at
 * a time from retrieved rows, and ToBusinessData copies it into an OptionSetRecord keyed by the
 * same lowercase column names. The query builders produce the DataQuery objects that RetrieveById
 * and RetrieveAll pass to the DbContext cache loaders. The cache properties register each entry by
 * its "name" column with no group ids. Items deserializes OptionSetValuesJson into a list on first
 * read and keeps that list afterwards. OptionSetProperties supplies the column names,
 * formatted-name aliases and length limits used by the view and by record validation.
 */
#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using TorroVo.Sdk.Interface;
	using LorvoVia.Foundation.Enums;
	using TorroVo.Sdk.Query;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.ServiceRequest;
	using LorvoVia.Foundation.Interface;
	using LorvoVia.Foundation.Extensions;
	using LorvoVia.Foundation.Helpers;
	using Newtonsoft.Json;
	using TorroVo.Sdk.SystemEntities.Json;

	/// <summary>
	/// Stores a list of options for a particular purpose. Options can then be selected from the data in this object by users or by the system for specific fields and purposes.
	/// </summary>
	[Serializable]
	[DataContract]
	public class OptionSet : MetadataBase , ICacheData
	{
	    public const string DatabaseTableName = "optionset";

        public const string DatabasePrimaryKeyName = "optionsetid";

        /// <summary>
        /// Primary key first, then the business columns without the audit columns; used by the
        /// by-id query and by the cache-all query.
        /// </summary>
        private string[] GetFields()
	    {
	        return new string[]{
				DatabasePrimaryKeyName,
				"businessmoduleid",
				"canbecustomized",
				"description",
				"fieldname",
				"inactive",
				"name",
				"optionsetvaluesjson",
				"orderbytext",
				"originatingproductid",
				"tablename"};
	    }

	    /// <summary>
	    /// Adds createdby, createdon, modifiedby and modifiedon to the business columns; used only
	    /// by the request-driven query.
	    /// </summary>
	    private string[] GetAllFields()
	    {
	        return new string[]{
				"businessmoduleid",
				"canbecustomized",
				"createdby",
				"createdon",
				"description",
				"fieldname",
				"inactive",
				"modifiedby",
				"modifiedon",
				"name",
				"optionsetid",
				"optionsetvaluesjson",
				"orderbytext",
				"originatingproductid",
				"tablename"};
	    }

        /// <summary>
        /// The base class receives the table and key names that every query below also uses.
        /// </summary>
        public OptionSet():
            base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

	    [DataMember]
	    public string Name { get; set; }

	    [DataMember]
        public string Description { get; set; }

	    [DataMember]
        public Boolean? OrderByText { get; set; }

	    [DataMember]
        public Boolean? CanBeCustomized { get; set; }

	    [DataMember]
        public string TableName { get; set; }

	    [DataMember]
        public string FieldName { get; set; }

	    [DataMember]
        public Boolean? Inactive { get; set; }

	    [DataMember]
        public Guid? BusinessModuleId { get; set; }

	    /// <summary>
	    /// Backing list for Items; it stays null until Items is first read or assigned.
	    /// </summary>
	    private List<OptionSetValueJson> _Items;
	    /// <summary>
	    /// Unlike its neighbours this property has no DataMember, so a data-contract serializer
	    /// skips it.
	    /// </summary>
	    [JsonProperty]
        [XmlIgnore]
        public string OptionSetValuesJson { get; set; }

	    /// <summary>
	    /// Each ShouldSerializeX method follows the serializer naming convention, so a null
	    /// nullable property is left out of the output.
	    /// </summary>
	    public bool ShouldSerializeOrderByText()
	    {
		   return OrderByText != null;
	    }

	    public bool ShouldSerializeCanBeCustomized()
	    {
		   return CanBeCustomized != null;
	    }

	    public bool ShouldSerializeInactive()
	    {
		   return Inactive != null;
	    }

	    public bool ShouldSerializeBusinessModuleId()
	    {
		   return BusinessModuleId != null;
	    }

	    /// <summary>
	    /// A null value returns early, which leaves the property at its current value. Field names
	    /// are lowercased before matching, so "Name" and "NAME" both hit the name case. An unknown
	    /// field is ignored. A value of the wrong runtime type makes the cast throw, for example a
	    /// string passed for orderbytext.
	    /// </summary>
	    internal override void SetValue(String field, object value)
	    {
            if(value == null)
            {
                return;
            }
		    switch (field.ToLower())
		    {
			    case "name":
				    this.Name = (string)value;
				    break;
			    case "description":
				    this.Description = (string)value;
				    break;
			    case "orderbytext":
				    this.OrderByText = (bool?)value;
				    break;
			    case "originatingproductid":
                    // OriginatingProductId is inherited, and ToGuid converts whatever value the
                    // row supplies.
                    this.OriginatingProductId = ToGuid(value);
				    break;
			    case "canbecustomized":
				    this.CanBeCustomized = (bool?)value;
				    break;
			    case "tablename":
				    this.TableName = (string)value;
				    break;
			    case "fieldname":
				    this.FieldName = (string)value;
				    break;
			    case "inactive":
				    this.Inactive = (bool?)value;
				    break;
			    case "businessmoduleid":
                    this.BusinessModuleId = ToGuid(value);
				    break;
			    case "optionsetvaluesjson":
				    this.OptionSetValuesJson = (string)value;
				    break;
			    case DatabasePrimaryKeyName:
                    // ToGuid must yield a value here, because .Value on a null result throws.
                    // DataId and Id are kept equal.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
				    break;
		    }
	    }

	    /// <summary>
	    /// Only the two reference columns resolve to ids. Any other name, including the primary
	    /// key, returns null.
	    /// </summary>
	    internal override Guid? GetIdValue(string fieldName)
	    {
	        switch (fieldName.ToLower())
	        {
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
				default:
					return null;
			}
	    }

        /// <summary>
        /// Null properties are still written into the record. The key is written only when DataId
        /// is set, so an unsaved set produces a record without optionsetid. If T is not
        /// OptionSetRecord or one of its bases, "as" returns null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var item = new OptionSetRecord();
            item["name"] = this.Name;
	        item["description"] = this.Description;
	        item["orderbytext"] = this.OrderByText;
	        item["originatingproductid"] = this.OriginatingProductId;
	        item["canbecustomized"] = this.CanBeCustomized;
	        item["tablename"] = this.TableName;
	        item["fieldname"] = this.FieldName;
	        item["inactive"] = this.Inactive;
	        item["businessmoduleid"] = this.BusinessModuleId;
	        item["optionsetvaluesjson"] = this.OptionSetValuesJson;
	        if(this.DataId != Guid.Empty)
            {
                item[DatabasePrimaryKeyName] = this.DataId;
            }
            return item as T;
        }

        /// <summary>
        /// No inactive filter is added, so inactive option sets are still found by id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
	    {
	        var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
	        
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// RetrieveAll passes true, so the cache loads inactive sets too; false adds the condition
        /// inactive = false.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
	    {
	        var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            query.Filter = new DataFilter(LogicalOperator.And);

            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// When importMode is set, the createdby and modifiedby user joins and their _cwname fields
        /// are omitted, while the product and business module names are still joined. Each
        /// DataField alias must match the alias of its join, e.g. "productoriginatingproductid".
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            if(request.IncludeFormattedData == true)
            {
                if(!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                if(!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                if(!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                }
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                if(!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                }
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
            }
            // This default order is discarded when the request supplies its own sort options.
            query.AddThisTableOrder("name");

			if(request.UsePaging == true)
			{
				// When UsePaging is true, PageNumber and RecordsPerPage must both be set, or
				// .Value throws.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			
			if(request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The key is always appended last to fix the order of rows with equal sort values.
			// With no sort options the order is name, then optionsetid; with options [description]
			// it is description, then optionsetid.
			query.AddThisTableOrder(query.PrimaryKeyName);
            if (request.SearchBy.IsNotEmpty())
            {
                // This adds an OR subgroup with a single condition inside the AND filter. SearchBy
                // "Pri" matches a Name such as "Priority".
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.BeginsWith, request.SearchBy);
            }
            return query;
        }

        /// <summary>
        /// The cache loader returns the first row the by-id query matches.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
	    {
	        return platformManager.DbContext.RetrieveFirstForCache<OptionSet>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
	    {
	        var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<OptionSet>(RetrieveMultipleQuery(true)));
	        return list;
	    }

        /// <summary>
        /// Data-contract deserialization does not run constructors, so the base table and key names
        /// are restored here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Entries are cached by name only. Both group flags are false, their ids are Guid.Empty
        /// and their field names are empty.
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return true;
            }
        }

        public bool StoreByGroupId1
        {
            get
            {
                return false;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId1
        {
            get
            {
                return Guid.Empty;
            }
        }

        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        public string GroupId1Field
        {
            get
            {
                return string.Empty;
            }
        }

        public string GroupId2Field
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Must match the column name that SetValue maps to Name.
        /// </summary>
        public string CacheNameField
        {
            get
            {
                return "name";
            }
        }


        /// <summary>
        /// A new view is built on every read. The Module column reads the businessmoduleid_cwname
        /// alias, which holds a value only when a query includes the business module join.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView view = new PublishedDataView();
                view.DefaultView = true;
                view.AddColumn(OptionSetProperties.Name, "Name", 300  , 1, true, DataType.Unknown);
                view.AddColumn(OptionSetProperties.OrderByText, "Order By Text", 200, 1, false, DataType.Boolean);
                view.AddColumn(OptionSetProperties.CanBeCustomized, "Customizable?", 150, 2, false, DataType.Boolean);
                view.AddColumn(OptionSetProperties.BusinessModuleIdName, "Module", 300, 2);
                view.AddStandardColumns();
                return view;
            }
        }

        /// <summary>
        /// If the JSON is empty, or deserializes to null, a new empty list is stored. Items added
        /// to the returned list stay on this object but are not written back to
        /// OptionSetValuesJson. Changing the JSON string after the first read does not refresh the
        /// list.
        /// </summary>
        public List<OptionSetValueJson> Items
        {
            get
            {
                if(_Items == null)
                {
                    if(OptionSetValuesJson.IsNotEmpty())
                    {
                        _Items = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<OptionSetValueJson>>(OptionSetValuesJson);
                    }
                }
                if(_Items == null)
                {
                    _Items = new List<OptionSetValueJson>();
                }
                return _Items;
            }
            // Replaces the list without touching OptionSetValuesJson.
            set
            {
                _Items = value;
            }
        }
    }

    /// <summary>
    /// String names of the optionset columns, so callers avoid repeating literals.
    /// </summary>
    public static class OptionSetProperties
    {
        public static readonly string DatabaseTableName = "optionset";
        public static readonly string DatabasePrimaryKeyName = "optionsetid";
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";
        public static readonly string Description = "description";
        public static readonly string OrderByText = "orderbytext";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string TableName = "tablename";
        public static readonly string FieldName = "fieldname";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string OptionSetValuesJson = "optionsetvaluesjson";

        /// <summary>
        /// Aliases under which the formatted-data joins return the product and business module
        /// names.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        /// <summary>
        /// OptionSetRecord validation checks Name against 100 characters and Description against
        /// 300.
        /// </summary>
        public static readonly int Name_MaxLength = 100;
        public static readonly int Description_MaxLength = 300;
        public static readonly int TableName_MaxLength = 128;
        public static readonly int FieldName_MaxLength = 128;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
#pragma warning restore 1591
