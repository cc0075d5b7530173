/*
 * Cached metadata model for the product table, built from plain auto-properties that SetValue
 * fills column by column and that ToBusinessData copies into a ProductRecord. The class builds
 * DataQuery objects for lookup by id, for all rows (optionally active only), and for
 * request-driven lists with paging, sorting, search and joined display names. The first two
 * queries feed the platform's cache-aware retrieval in RetrieveById and RetrieveAll. The
 * ICacheData members turn off storing by name and by group, and a static DataView describes the
 * default grid columns.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Net.Security;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.PeerResolvers;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using Newtonsoft.Json;
using System.Collections.Generic;
using TorroVo.Portal.Shared;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Interface;

#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Product
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class Product : MetadataBase, ICacheData
    {
		#region Static Fields

		/// <summary>
		/// These hide the base constants with new; they are passed to the base constructor and set
		/// again in OnDeserializing.
		/// </summary>
		public new const string DatabaseTableName = "product";
        public new const string DatabasePrimaryKeyName = "productid";
        #endregion
        #region Fields
        /// <summary>
        /// Core columns used by the by-id and all-rows queries; SetValue has a case for each of
        /// them, and a column added here needs a case there too, or its value is ignored.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { 
			"productid",
			"canberemoved",
			"description",
			"displayname",
			"inactive",
			"installsequence",
			"iscustomizable",
			"name",
			"productpublisherid",
			"producttypeid",
			"productversion",
			"systemdefined"
			};
        }
        /// <summary>
        /// Adds the created/modified audit columns to the core set; only the request-driven list
        /// query uses this list.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { 
			"canberemoved",
			"createdby",
			"createdon",
			"description",
			"displayname",
			"inactive",
			"installsequence",
			"iscustomizable",
			"modifiedby",
			"modifiedon",
			"name",
			"productid",
			"productpublisherid",
			"producttypeid",
			"productversion",
			"systemdefined"
			};
        }
        #endregion
        #region Constructors

        public Product() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion
        #region Model

        /// <summary>
        /// Nullable property types let an unset column stay distinct from false or 0.
        /// </summary>
        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public string Description { get; set; }
        [DataMember()]
        public bool? CanBeRemoved { get; set; }
        [DataMember()]
        public bool? SystemDefined { get; set; }
        [DataMember()]
        public string DisplayName { get; set; }
        [DataMember()]
        public int? InstallSequence { get; set; }
        [DataMember()]
        public bool? IsCustomizable { get; set; }
        [DataMember()]
        public string ProductVersion { get; set; }
        [DataMember()]
        public int? ProductTypeId { get; set; }
        [DataMember()]
        public Guid? ProductPublisherId { get; set; }
        [DataMember()]
        public bool? Inactive { get; set; }

        #endregion

        #region Serialization Conditional Methods

        /// <summary>
        /// Json.NET calls these by name to omit null values; Name, Description, DisplayName and
        /// ProductVersion have no such method.
        /// </summary>
        public bool ShouldSerializeCanBeRemoved()
        {
            return CanBeRemoved != null ? true : false;
        }
        public bool ShouldSerializeSystemDefined()
        {
            return SystemDefined != null ? true : false;
        }
        public bool ShouldSerializeInstallSequence()
        {
            return InstallSequence != null ? true : false;
        }
        public bool ShouldSerializeIsCustomizable()
        {
            return IsCustomizable != null ? true : false;
        }
        public bool ShouldSerializeProductTypeId()
        {
            return ProductTypeId != null ? true : false;
        }
        public bool ShouldSerializeProductPublisherId()
        {
            return ProductPublisherId != null ? true : false;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive != null ? true : false;
        }
        #endregion

        #region Template Standard method

        /// <summary>
        /// Copies one column value onto its property, matching the field name after ToLower. A null
        /// value returns early, so a null column never clears a property, and names with no case
        /// are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "name":
                    Name = (string)value;
                    break;
                case "description":
                    Description = (string)value;
                    break;
                case "canberemoved":
                    CanBeRemoved = (bool?)value;
                    break;
                case "systemdefined":
                    SystemDefined = (bool?)value;
                    break;
                case "displayname":
                    DisplayName = (string)value;
                    break;
                case "installsequence":
                    InstallSequence = (int?)value;
                    break;
                case "iscustomizable":
                    IsCustomizable = (bool?)value;
                    break;
                case "productversion":
                    ProductVersion = (string)value;
                    break;
                case "producttypeid":
                    ProductTypeId = (int?)value;
                    break;
                case "productpublisherid":
                    ProductPublisherId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                // The primary key fills both DataId and Id, so either identifier reads the same
                // product.
                case "productid":
                    DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Only productpublisherid is reported as a Guid reference column, and any other name
        /// returns null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            if (fieldName.ToLower() == "productpublisherid")
                return this.ProductPublisherId;

            return null;
        }

        /// <summary>
        /// Copies each property into a new ProductRecord through its column indexer. productid is
        /// set only when DataId is non-empty, so an unsaved product leaves the key unset. The
        /// result is cast with as, so a T the record cannot be cast to yields null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            ProductRecord record = new ProductRecord();
            record["name"] = this.Name;
            record["description"] = this.Description;
            record["canberemoved"] = this.CanBeRemoved;
            record["systemdefined"] = this.SystemDefined;
            record["displayname"] = this.DisplayName;
            record["installsequence"] = this.InstallSequence;
            record["iscustomizable"] = this.IsCustomizable;
            record["productversion"] = this.ProductVersion;
            record["producttypeid"] = this.ProductTypeId;
            record["productpublisherid"] = this.ProductPublisherId;
            record["inactive"] = this.Inactive;
            if(this.DataId != Guid.Empty)
				record["productid"] = this.DataId;
            return record as T;
        }

        #endregion

        #region Query Methods 

        /// <summary>
        /// Core fields filtered by equality on productid, with no joins; RetrieveById uses this for
        /// the cache.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// When includeInactive is false, an inactive = false condition is added; RetrieveAll
        /// passes true, so inactive products are loaded too.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
                DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// With formatted data, importMode skips the creating and modifying user joins and their
        /// display columns but keeps the publisher and product-type joins. The default order is
        /// installsequence, which any SortOptions replace, and productid is always appended last.
        /// This query adds no inactive filter.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (request.IncludeFormattedData == true)
            {
                if (!importMode) dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode) dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productpublisherproductpublisherid", "productpublisherid_cwname"));
                if (!importMode) dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                if (!importMode) dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                dataQuery.AddThisTableRelationship("productpublisher", "productpublisherid", "productpublisherid", JoinOperator.LeftJoin, "productpublisherproductpublisherid", false);

                dataQuery.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
                // The product-type label comes from optionsetvalue, filtered to one fixed
                // option-set id and matched on numericcode = producttypeid, returned as
                // producttypeid_cwname.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("59212208-6d1b-ea11-a2c9-0050569231cf"), false).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            }
            dataQuery.AddThisTableOrder("installsequence", SortOrder.Ascending);
            //Paging
            if (request.UsePaging == true)
            {
                // When UsePaging is true, both values must be present, because .Value throws on a
                // null.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            //Sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // With the default order, two products that both have installsequence 10 come back in
            // productid order, so page boundaries stay fixed.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending); //needed for stable paging

            //Searching
            if (request.SearchBy.IsNotEmpty())
                dataQuery.Filter.AddFilter(LogicalOperator.Or).AddCondition(dataQuery.TableAlias, "Name", ConditionOperatorType.Contain, request.SearchBy);

            return dataQuery;
        }

        #endregion

        #region Data Cache
        /// <summary>
        /// Runs the by-id query through the context's cache retrieval and returns the first match.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<Product>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every product, including inactive ones, and widens the list to MetadataBase as the
        /// override signature requires.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<Product>(this.RetrieveMultipleQuery(true)));
            return list;
        }
        #endregion

        #region Local Business Rule

        /// <summary>
        /// Deserialization does not run the constructor, so the table and key names are set here
        /// before members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region Data Cache
        /// <summary>
        /// CacheGroupId1 returns the product's own id even though all three StoreBy flags are
        /// false, and CacheGroupId2 and the three field names below are empty.
        /// </summary>
        public  Guid CacheGroupId1 { get { return this.DataId; } }

        public  bool StoreByName { get { return false; } }

        public  bool StoreByGroupId1 { get { return false; } }

        public  bool StoreByGroupId2 { get { return false; } }

        public  Guid CacheGroupId2 { get { return Guid.Empty; } }

        public  string GroupId1Field { get { return ""; } }

        public  string GroupId2Field { get { return ""; } }

        public  string CacheNameField { get { return ""; } }

        /// <summary>
        /// Each access builds a new default view whose columns come from ProductProperties keys,
        /// each with a caption, a width and two further settings. Boolean is given only for the two
        /// yes/no columns, and AddStandardColumns runs last.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dataView = new PublishedDataView()
                {
                    DefaultView = true
                };

                dataView.AddColumn(ProductProperties.Name, "Name", 300, 1, true, DataType.Unknown);
                dataView.AddColumn(ProductProperties.DisplayName, "Display Name", 300, 6, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.ProductVersion, "Version", 150, 1, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.ProductTypeIdName, "Type", 150, 1, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.ProductPublisherIdName, "Publisher", 200, 8, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.Description, "Description", 300, 2, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.InstallSequence, "Install Sequence", 200, 7, false, DataType.Unknown);
                dataView.AddColumn(ProductProperties.CanBeRemoved, "Can Be Removed", 150, 3, false, DataType.Boolean);
                dataView.AddColumn(ProductProperties.IsCustomizable, "Customizable", 150, 8, false, DataType.Boolean);
                dataView.AddStandardColumns();

                return dataView;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
