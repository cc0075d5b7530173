/*
 * Holds one sitemap definition as plain properties instead of an indexed field store, and converts
 * between that shape and storage. SetValue fills the properties from column and value pairs,
 * ToBusinessData copies them back into a SitemapRecord, and the query builders decide which
 * columns and rows are read. RetrieveById and RetrieveAll go through the cache-oriented DbContext
 * calls, RetrieveAll including inactive rows. The group, sub-group and node structure lives in
 * three JSON text columns that Groups, SubGroups and Nodes parse lazily and keep for the life of
 * the instance.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;

namespace TorroVo.Sdk.SystemEntities
{

	[Serializable, DataContract]
	public class Sitemap : MetadataBase, ICacheData
	{
		#region Constructor
		public const string DatabaseTableName = "sitemap";
		public const string DatabasePrimaryKeyName = "sitemapid";
		/// <summary>
		/// Parsed caches behind Groups, SubGroups and Nodes; null means not parsed yet, and once
		/// filled they are not refreshed from the JSON strings.
		/// </summary>
		private List<SitemapGroupJson> _Groups;
		private List<SitemapSubGroupJson> _SubGroups;
		private List<SitemapNodeJson> _Nodes;

		/// <summary>
		/// The key first, then the seven data columns, without the created, modified, import and
		/// legacy columns that GetAllFields adds.
		/// </summary>
		private string[] GetFields()
		{
			var fields = new string[] {
				DatabasePrimaryKeyName , // Sitemap

				"groupsjson", // Groups Json

				"inactive", // Inactive

				"name", // Name

				"nodesjson", // Nodes Json

				"originatingproductid", // Originating Product

				"subgroupsjson", // Sub Groups Json

				"validforexport", // Valid For Export
			};
			return fields;
		}
		private string[] GetAllFields()
		{
			var fields = new string[] {
				"createdby", // Created By

				"createdon", // Created On

				"groupsjson", // Groups Json

				"importcreatesequence", // Import Creating Sequence

				"importupdatesequence", // Import Updating Sequence

				"inactive", // Inactive

				"legacyid", // Legacy ID

				"modifiedby", // Modified By

				"modifiedon", // Modified On

				"name", // Name

				"nodesjson", // Nodes Json

				"originatingproductid", // Originating Product

				"sitemapid", // Sitemap

				"subgroupsjson", // Sub Groups Json

				"validforexport", // Valid For Export
			};
			return fields;
		}
		public Sitemap():base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion
		#region Properties
		[DataMember]
		public string Name { get; set; }
	[DataMember]
	public bool? ValidForExport { get; set; }
	[DataMember]
	public bool? Inactive { get; set; }
		/// <summary>
		/// The three JSON columns are left out of XML and carry no DataMember, but JsonProperty
		/// opts them into Json.NET output even though the class is a DataContract.
		/// </summary>
		[XmlIgnore, JsonProperty]
		public string GroupsJson { get; set; }

		[XmlIgnore, JsonProperty]
		public string SubGroupsJson { get; set; }

		[XmlIgnore, JsonProperty]
		public string NodesJson { get; set; }

		/// <summary>
		/// Json.NET and XmlSerializer call these to leave ValidForExport and Inactive out of the
		/// output when they are null.
		/// </summary>
		public bool ShouldSerializeValidForExport()
		{
			return (this.ValidForExport.HasValue);
		}

		public bool ShouldSerializeInactive()
		{
			return (this.Inactive.HasValue);
		}

		#endregion
		#region Internals and Methods
		/// <summary>
		/// A null value returns early, so a null column leaves the property at its previous value
		/// rather than clearing it. Matching is on the lowercased name, so "Name" and "name" both
		/// hit the first case. Columns with no case, such as createdon or modifiedby from
		/// GetAllFields, are ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
			{
				return;
			}
			switch (field.ToLower())
			{
				case "name":
					this.Name = (string)value;
					break;

				case "validforexport":
					this.ValidForExport = (bool?)value;
					break;

				case "originatingproductid":
					this.OriginatingProductId = this.ToGuid(value);
					break;

				case "inactive":
					this.Inactive = (bool?)value;
					break;

				case "groupsjson":
					this.GroupsJson = (string)value;
					break;

				case "subgroupsjson":
					this.SubGroupsJson = (string)value;
					break;

				case "nodesjson":
					this.NodesJson = (string)value;
					break;

				// The key fills both DataId and Id with the same Guid.
				case DatabasePrimaryKeyName:
					this.DataId = ToGuid(value).Value;
					this.Id = this.DataId;
					break;
			}
		}

		/// <summary>
		/// Only originatingproductid resolves to a Guid here; any other name, including the key,
		/// returns null.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				case "originatingproductid":
					return OriginatingProductId;
			}
			return null;
		}


		/// <summary>
		/// Every property is copied even when null, but the key is set only for a non-empty DataId,
		/// so a new sitemap yields a record without sitemapid. The result is cast with as, so a T
		/// that SitemapRecord cannot convert to gives null rather than an exception.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var record = new SitemapRecord();
			record["name"] = this.Name; //"Name", "name", DataType.Unknown
			record["validforexport"] = this.ValidForExport; //"Valid For Export", "validforexport", DataType.Unknown
			record["originatingproductid"] = this.OriginatingProductId; //"Originating Product", "originatingproductid", DataType.Lookup, "ProductOriginatingProductId", "Product", "productid", "name"
			record["inactive"] = this.Inactive; //"Inactive", "inactive", DataType.Unknown
			record["groupsjson"] = this.GroupsJson; //"Groups Json", "groupsjson", DataType.Unknown
			record["subgroupsjson"] = this.SubGroupsJson; //"Sub Groups Json", "subgroupsjson", DataType.Unknown
			record["nodesjson"] = this.NodesJson; //"Nodes Json", "nodesjson", DataType.Unknown
			if (this.DataId != Guid.Empty) record[DatabasePrimaryKeyName] = this.DataId;
			return record as T;
		}

		#endregion
		#region Query
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new DataQuery(DatabaseTableName, this.GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			return query;
		}


		/// <summary>
		/// Inactive sitemaps are returned only when includeInactive is true.
		/// RetrieveAll passes true, so it caches them too.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var _query = new DataQuery(DatabaseTableName, this.GetFields());
			_query.PrimaryKeyName = DatabasePrimaryKeyName;
			_query.Filter = new DataFilter(LogicalOperator.And);
			if (!includeInactive) _query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return _query;
		}


		/// <summary>
		/// Ordering starts as name ascending; caller SortOptions clear and replace that, and the
		/// key is appended last. Example: no options gives name asc, sitemapid asc; options
		/// [modifiedon desc] give modifiedon desc, sitemapid asc.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
		{
			var query = new DataQuery(DatabaseTableName, this.GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
			}
			query.AddThisTableOrder("name", SortOrder.Ascending);
			// Paging
			if (request.UsePaging)
			{
				// With UsePaging true, both PageNumber and RecordsPerPage must have values, or
				// .Value throws InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Sorting
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			// Filter
			if (request.SearchBy.IsNotEmpty())
			{
				// SearchBy adds a nested Or group holding a single ContainingText condition on
				// Name, inside the outer And filter.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.ContainingText, request.SearchBy);
			}

			return query;
		}
		internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
		{
			// Reads through the cache-specific DbContext call, using the by-id query over the
			// GetFields columns.
			return platformManager.DbContext.RetrieveFirstForCache<Sitemap>(RetrieveByIdQuery(id));
		}
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
			var _list = new List<MetadataBase>();
			_list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<Sitemap>(RetrieveMultipleQuery(true)));
			return _list;
        }		
		/// <summary>
		/// Declares exactly one child component type, SitemapGroup, linked through the sitemapid
		/// key name.
		/// </summary>
		internal override List<KeyValuePair<ProductComponentType, string>> GetChildComponentTypes()
		{
			var childTypes = new List<KeyValuePair<ProductComponentType, string>>();
			AppendChildComponentType(childTypes, ProductComponentType.SitemapGroup, DatabasePrimaryKeyName);
			return childTypes;
		}


		#endregion
		#region DAO Helper Methods

		/// <summary>
		/// Constructors do not run on DataContract deserialization, so the base names are set here
		/// first.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Category Data
		/// </summary>
		public Guid CacheGroupId1 { get => DataId; }

		/// <summary>
		/// Cache by name
		/// </summary>
		public bool StoreByName { get => false; }

		/// <summary>
		/// <inheritdoc/> Default false
		/// </summary>
		public bool StoreByGroupId1 { get => false; }
		/// <summary>
		/// <inheritdoc/> Default false
		/// </summary>
		public bool StoreByGroupId2 { get => false; }
		/// <summary>
		/// <inheritdoc/> Default Guid.Empty
		/// </summary>
		public Guid CacheGroupId2 { get => Guid.Empty; }

		/// <summary>
		/// <inheritdoc/>  Default ""
		/// </summary>
		public string GroupId1Field { get => ""; }

		/// <summary>
		/// <inheritdoc/>  Default ""
		/// </summary>
		public string GroupId2Field { get => ""; }

		/// <summary>
		/// <inheritdoc/>  Default ""
		/// </summary>
		public string CacheNameField { get => ""; }

		/// <summary>
		/// Builds a new view on every read, so changes a caller makes to the returned object do not
		/// affect later reads.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				var _view = new PublishedDataView()
				{
					DefaultView = true
				};
				_view.AddColumn(SitemapProperties.Name, "Name", 250, 1, true);                      // Name Field

				_view.AddStandardColumns();

				return _view;
			}
		}

		/// <summary>
		/// Builds a new form on every read, with one two-column General section holding Name and
		/// inactive.
		/// </summary>
		public static PublishedDataForm FormDisplay
		{
			get
			{
				var _form = new PublishedDataForm();
				var _mainSection = _form.AddSection("mainsection", "General", 1, SectionLayout.TwoColumns);
				_mainSection.AddField(SitemapProperties.Name, 2, "Name");                          // Name Field
				_mainSection.AddField("inactive", 4, "Inactive");
				return _form;
			}
		}

		/// <summary>
		/// On first read, parses GroupsJson and sorts by DisplayPosition, treating null as 0; the
		/// sort is stable, so positions 3, null, 1 come out as null, 1, 3. Empty JSON gives an
		/// empty list that is cached too, so this never returns null. Later changes to GroupsJson
		/// are not seen, and edits to the list are not written back to it.
		/// </summary>
		public List<SitemapGroupJson> Groups
        {
            get
            {
				if (this._Groups == null)
				{
					if (this.GroupsJson.IsNotEmpty())
					{
						this._Groups = JsonSerializer.Deserialize<List<SitemapGroupJson>>(this.GroupsJson).OrderBy(x => x.DisplayPosition.GetValueOrDefault()).ToList();
					}
				}
				if (this._Groups == null)
				{
					this._Groups = new List<SitemapGroupJson>();
				}
				return this._Groups;
			}
        }

		public List<SitemapSubGroupJson> SubGroups
        {
            get
            {
				if (this._SubGroups == null)
				{
					if (this.SubGroupsJson.IsNotEmpty())
					{
						this._SubGroups = JsonSerializer.Deserialize<List<SitemapSubGroupJson>>(this.SubGroupsJson).OrderBy(x => x.DisplayPosition.GetValueOrDefault()).ToList();
					}
				}
				if (this._SubGroups == null)
				{
					this._SubGroups = new List<SitemapSubGroupJson>();
				}
				return this._SubGroups;
			}
        }

		/// <summary>
		/// Same lazy parse and caching as Groups, but no sort is applied, so nodes keep their JSON
		/// order.
		/// </summary>
		public List<SitemapNodeJson> Nodes
        {
            get
            {
				if (this._Nodes == null)
				{
					if (this.NodesJson.IsNotEmpty())
					{
						this._Nodes = JsonSerializer.Deserialize<List<SitemapNodeJson>>(this.NodesJson);
					}
				}
				if (this._Nodes == null)
				{
					this._Nodes = new List<SitemapNodeJson>();
				}
				return this._Nodes;
			}
        }
    }	

	#endregion
}
