/*
 * Maps one splash screen item between a database row, a serializable object and a business-data
 * record. Row values come in through SetValue, keyed by lowercased column name, and ToBusinessData
 * writes the properties back out into a SplashScreenItemRecord. The query builders produce
 * DataQuery objects for one item by key, for every item, or for a filtered, paged list with joined
 * display names. RetrieveById and RetrieveAll run the first two through the DbContext cache
 * methods. GetDependencies reports the referenced components, and the companion static class holds
 * the column names, joined-name aliases and length limits that the published data view uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class SplashScreenItem : MetadataBase
	{
		public const string DatabaseTableName = "splashscreenitem";
		public const string DatabasePrimaryKeyName = "splashscreenitemid";

		/// <summary>
		/// Columns for the plain key and list queries. The audit columns (createdby, createdon,
		/// modifiedby, modifiedon) are left out here; GetAllFields adds them for request-driven
		/// lists.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]
					{
						DatabasePrimaryKeyName,"businessmoduleid","businessobjectid","descriptionid","displaynameid","imagename","inactive","originatingproductid","pageurl","privilegeid","splashscreenid","visible",
					};
		}

		private string[] GetAllFields()
		{
			return new string[]
					{
						"businessmoduleid","businessobjectid","createdby","createdon","descriptionid","displaynameid","imagename","inactive","modifiedby","modifiedon","originatingproductid","pageurl","privilegeid","splashscreenid",DatabasePrimaryKeyName,"visible",
					};
		}

		/// <summary>
		/// Passes the same table and key names as the two constants, so base queries and the
		/// constants agree.
		/// </summary>
		public SplashScreenItem() : base("splashscreenitem", "splashscreenitemid")
		{
		}


		[DataMember]
		public Guid? SplashScreenId { get; set; }

		[DataMember]
		public string ImageName { get; set; }

		[DataMember]
		public bool? Visible { get; set; }

		[DataMember]
		public string PageUrl { get; set; }

		[DataMember]
		public Guid? DisplayNameId { get; set; }

		[DataMember]
		public Guid? DescriptionId { get; set; }

		[DataMember]
		public Guid? BusinessObjectId { get; set; }

		[DataMember]
		public Guid? PrivilegeId { get; set; }

		[DataMember]
		public Guid? BusinessModuleId { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }


		/// <summary>
		/// Each ShouldSerialize method lets serializers that follow this naming pattern skip a null
		/// nullable property. ImageName and PageUrl have no such method, so they are written even
		/// when null.
		/// </summary>
		public bool ShouldSerializeSplashScreenId()
		{
			return SplashScreenId != null;
		}


		public bool ShouldSerializeVisible()
		{
			return Visible != null;
		}


		public bool ShouldSerializeDisplayNameId()
		{
			return DisplayNameId != null;
		}


		public bool ShouldSerializeDescriptionId()
		{
			return DescriptionId != null;
		}


		public bool ShouldSerializeBusinessObjectId()
		{
			return BusinessObjectId != null;
		}


		public bool ShouldSerializePrivilegeId()
		{
			return PrivilegeId != null;
		}


		public bool ShouldSerializeBusinessModuleId()
		{
			return BusinessModuleId != null;
		}


		public bool ShouldSerializeInactive()
		{
			return Inactive != null;
		}


		/// <summary>
		/// A null value returns at once, so the property keeps whatever it held before. The field
		/// name is lowercased first, so "PageUrl" and "pageurl" reach the same case. Names with no
		/// case, such as createdby, are ignored. The string and bool? casts throw
		/// InvalidCastException if the row holds another type.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
			{
				return;
			}
			
			switch (field.ToLower())
			{
				case "splashscreenid":
					SplashScreenId = ToGuid(value);
					break;
				case "imagename":
					ImageName = (string)value;
					break;
				case "visible":
					Visible = (bool?)value;
					break;
				case "pageurl":
					PageUrl = (string)value;
					break;
				case "displaynameid":
					DisplayNameId = ToGuid(value);
					break;
				case "descriptionid":
					DescriptionId = ToGuid(value);
					break;
				case "businessobjectid":
					BusinessObjectId = ToGuid(value);
					break;
				case "privilegeid":
					PrivilegeId = ToGuid(value);
					break;
				case "originatingproductid":
					OriginatingProductId = ToGuid(value);
					break;
				case "businessmoduleid":
					BusinessModuleId = ToGuid(value);
					break;
				case "inactive":
					Inactive = (bool?)value;
					break;
				// Sets both DataId and Id from the key. The .Value throws if ToGuid yields null.
				case "splashscreenitemid":
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		/// <summary>
		/// Covers only Guid reference columns. The primary key, ImageName, Visible and any unknown
		/// name return null.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				case "splashscreenid":
					return SplashScreenId;
				case "displaynameid":
					return DisplayNameId;
				case "descriptionid":
					return DescriptionId;
				case "businessobjectid":
					return BusinessObjectId;
				case "privilegeid":
					return PrivilegeId;
				case "originatingproductid":
					return OriginatingProductId;
				case "businessmoduleid":
					return BusinessModuleId;
				default:
					return null;
			}
		}

		/// <summary>
		/// All eleven properties are written even when null. The primary key is added only when
		/// DataId is not Guid.Empty, so a new, unsaved item sends no key. The as cast returns null
		/// when T is not compatible with SplashScreenItemRecord.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			SplashScreenItemRecord record = new SplashScreenItemRecord();

			record["splashscreenid"] = SplashScreenId;
			record["imagename"] = ImageName;
			record["visible"] = Visible;
			record["pageurl"] = PageUrl;
			record["displaynameid"] = DisplayNameId;
			record["descriptionid"] = DescriptionId;
			record["businessobjectid"] = BusinessObjectId;
			record["privilegeid"] = PrivilegeId;
			record["originatingproductid"] = OriginatingProductId;
			record["businessmoduleid"] = BusinessModuleId;
			record["inactive"] = Inactive;
			if (DataId != Guid.Empty)
			{
				record[DatabasePrimaryKeyName] = DataId;
			}

			return record as T;
		}

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// The filter is AND-combined, so every added condition must hold.
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// With includeInactive false, only rows whose inactive column equals false are returned.
		/// RetrieveAll passes true to load all rows.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};


			if(!includeInactive)
			{
				query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			}

			return query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
		{
			// Starts from GetAllFields, so request-driven lists also return the audit columns.
			var query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			// Each added DataField reads a column from a join alias declared further down, e.g.
			// "privilegeprivilegeid". Its "_cwname" result name matches the names in
			// SplashScreenItemProperties that DataView shows. Changing an alias on one side
			// without the other breaks that link.
			if (request.IncludeFormattedData == true)
			{

				query.Fields.Add(new DataField("uniquename", "splashscreensplashscreenid", "splashscreenid_cwname"));
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                // In import mode the creator and modifier name columns and their systemuser joins
                // are both skipped, so those two "_cwname" values are absent.
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }

                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				// All joins are left joins, so an item whose reference is null or points at no row
				// still comes back, with a null name.
				query.AddThisTableRelationship("splashscreen", "splashscreenid", "splashscreenid", JoinOperator.LeftJoin, "splashscreensplashscreenid", false);
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid", false);
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
			}

			// When paging is on, PageNumber and RecordsPerPage must both be set, because .Value
			// throws on null.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Caller sort options replace any existing orders.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is always appended last as a tie-breaker, so rows with equal sort
			// values come back in a fixed order. With no sort options, it is the only order.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// A caller-supplied parent column is checked with ThrowIfInvalidDatabaseObjectName
			// before it is used as a column name. If a name is given but ParentId is null, no
			// parent filter is added.
			if (request.ParentIdFieldName.IsNotEmpty())
			{
				if (request.ParentId != null)
				{
					LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else
			{
				// With no parent column name, ParentId filters on SplashScreenId, the item's
				// owning splash screen.
				if (request.ParentId != null)
				{
					query.AddThisTableCondition("SplashScreenId", ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}

			return query;
		}

		/// <summary>
		/// Loads one item by key through the cache-oriented DbContext call, using the GetFields
		/// column set.
		/// </summary>
		internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
		{
			return platformManager.DbContext.RetrieveFirstForCache<SplashScreenItem>(RetrieveByIdQuery(id));
		}

		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
		{
			var list = new List<MetadataBase>();
			list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<SplashScreenItem>(RetrieveMultipleQuery(true)));

			return list;
		}

		/// <summary>
		/// Reports five references. BusinessModuleId and OriginatingProductId are not included.
		/// DisplayNameId and DescriptionId are both reported as LocalizedString components.
		/// </summary>
		internal override List<Component> GetDependencies()
		{
			var list = new List<Component>();
			AppendDependency(list, SplashScreenId, ProductComponentType.SplashScreen);
			AppendDependency(list, PrivilegeId, ProductComponentType.Privilege);
			AppendDependency(list, DisplayNameId, ProductComponentType.LocalizedString);
			AppendDependency(list, DescriptionId, ProductComponentType.LocalizedString);
			AppendDependency(list, BusinessObjectId, ProductComponentType.BusinessObject);

			return list;
		}


        /// <summary>
        /// DataContract deserialization does not run the constructor, so the table and primary key
        /// names set there are restored here before members are filled.
        /// </summary>
        [OnDeserializing]
        private new void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }


		
			/// <summary>
			/// Builds a new view on every get. The "_cwname" columns only have values when the list
			/// query ran with IncludeFormattedData.
			/// </summary>
			public static PublishedDataView DataView
			{
				get
				{
					var view = new PublishedDataView();
					view.DefaultView = true;
					view.AddColumn(SplashScreenItemProperties.BusinessObjectIdName, "Business Object", 150, TorroVo.Sdk.Enums.ColumnType.ComponentReference);
					view.AddColumn(SplashScreenItemProperties.PageUrl, "URL", 250, TorroVo.Sdk.Enums.ColumnType.ComponentReference);
					view.AddColumn(SplashScreenItemProperties.Visible, "Visible", 100, TorroVo.Sdk.Enums.ColumnType.Yesno, false, TorroVo.Sdk.Enums.DataType.Boolean);
					view.AddColumn(SplashScreenItemProperties.DisplayNameIdName, "Display Name", 150, TorroVo.Sdk.Enums.ColumnType.LocalizableString, true);
					view.AddColumn(SplashScreenItemProperties.PrivilegeIdName, "Privilege", 200, TorroVo.Sdk.Enums.ColumnType.Text);
					view.AddColumn(SplashScreenItemProperties.DescriptionIdName, "Description", 200, TorroVo.Sdk.Enums.ColumnType.Text);
					view.AddColumn(SplashScreenItemProperties.ImageName, "Image", 200, TorroVo.Sdk.Enums.ColumnType.Text);
					view.AddStandardColumns();
					return view;
				}
			}
	}


	/// <summary>
	/// Shared column names for this entity, so callers avoid repeating string literals.
	/// </summary>
	public static class SplashScreenItemProperties
	{
		public static readonly string DatabaseTableName = "splashscreenitem";
		public static readonly string DatabasePrimaryKeyName = "splashscreenitemid";
		/// <summary>
		/// PageUrl is named as the primary field.
		/// </summary>
		public static readonly string PrimaryFieldName = "pageurl";

		public static readonly string SplashScreenId = "splashscreenid";
		public static readonly string ImageName = "imagename";
		public static readonly string Visible = "visible";
		public static readonly string PageUrl = "pageurl";
		public static readonly string DisplayNameId = "displaynameid";
		public static readonly string DescriptionId = "descriptionid";
		public static readonly string BusinessObjectId = "businessobjectid";
		public static readonly string PrivilegeId = "privilegeid";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string BusinessModuleId = "businessmoduleid";

        /// <summary>
        /// Result names of the joined display columns. They must match the aliases added in
        /// RetrieveMultipleQuery.
        /// </summary>
        public static readonly string SplashScreenIdName = "splashscreenid_cwname";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string DisplayNameIdName = "displaynameid_cwname";
        public static readonly string DescriptionIdName = "descriptionid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";

        /// <summary>
        /// Length limits for the text columns and the joined display names.
        /// </summary>
        public static readonly int ImageName_MaxLength = 500;
        public static readonly int PageUrl_MaxLength = 2000;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int DisplayNameIdName_MaxLength = 4000;
        public static readonly int DescriptionIdName_MaxLength = 4000;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly int SplashScreenIdName_MaxLength = 100;
    }
}
