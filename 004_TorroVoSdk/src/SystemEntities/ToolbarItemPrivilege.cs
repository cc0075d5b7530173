/*
 * Maps toolbar item privilege rows between database queries, data contract and XML serialization,
 * and business data records. The field lists feed the query builders: the cache path
 * (RetrieveById, RetrieveAll) selects the short column list, and the request-driven
 * RetrieveMultipleQuery selects every column and can join display names. SetValue fills properties
 * from result columns, and ToBusinessData writes them back into a ToolbarItemPrivilegeRecord. The
 * ToolbarItemPrivilegeProperties class holds the column names and the "_cwname" display aliases
 * that the query joins and the published DataView share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Toolbar item privilege entity class.
    /// </summary>
	[DataContract, Serializable]
    public class ToolbarItemPrivilege : MetadataBase
    {
        #region Database table and column constants
        /// <summary>
        /// Database table name constant.
        /// </summary>
        public const string DatabaseTableName = "toolbaritemprivilege";

        /// <summary>
        /// Database primary key name constant.
        /// </summary>
        public const string DatabasePrimaryKeyName = "toolbaritemprivilegeid";
        #endregion

        #region Private functions
        /// <summary>
        /// Get the field collection for data selection.
        /// </summary>
        private string[] GetFields()
        {
            // Used only by the cache-oriented query builders, so the createdby, createdon,
            // modifiedby and modifiedon audit columns are not fetched; the primary key comes
            // first.
            return new string[] {
                DatabasePrimaryKeyName
                ,"businessobjectbased"
                ,"businessobjectid"
                ,"createprivilegeid"
                ,"deleteprivilegeid"
                ,"editprivilegeid"
                ,"inactive"
                ,"originatingproductid"
                ,"privilegeid"
                ,"shareprivilegeid"
                ,"toolbaritemid"
                ,"viewprivilegeid" };
        }

        /// <summary>
        /// Get the A-Z field collection for data selection.
        /// </summary>
        private string[] GetAllFields()
        {
            // Sorted by column name, so the primary key "toolbaritemprivilegeid" sits between
            // "toolbaritemid" and "viewprivilegeid". It includes the audit columns that the
            // formatted-data joins on createdby and modifiedby rely on.
            return new string[] {
                "businessobjectbased"
                ,"businessobjectid"
                ,"createdby"
                ,"createdon"
                ,"createprivilegeid"
                ,"deleteprivilegeid"
                ,"editprivilegeid"
                ,"inactive"
                ,"modifiedby"
                ,"modifiedon"
                ,"originatingproductid"
                ,"privilegeid"
                ,"shareprivilegeid"
                ,"toolbaritemid"
                ,DatabasePrimaryKeyName
                ,"viewprivilegeid" };
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ToolbarItemPrivilege() : base(DatabaseTableName , DatabasePrimaryKeyName) { }
        #endregion

        #region Properties
        /// <summary>
        /// Each property is nullable, so an unset value stays distinct from a default such as
        /// Guid.Empty or 0, and its ShouldSerialize method can leave it out.
        /// </summary>
        [DataMember]
        public Guid? ToolbarItemId { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public Guid? PrivilegeId { get; set; }

        /// <summary>
        /// The five privilege level columns are nullable ints. SetValue unboxes them directly, so
        /// the query result must supply them as boxed Int32 values.
        /// </summary>
        [DataMember]
        public int? ViewPrivilegeId { get; set; }

        [DataMember]
        public int? CreatePrivilegeId { get; set; }

        [DataMember]
        public int? EditPrivilegeId { get; set; }

        [DataMember]
        public int? DeletePrivilegeId { get; set; }

        [DataMember]
        public int? SharePrivilegeId { get; set; }

        [DataMember]
        public bool? BusinessObjectBased { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }
        #endregion

        #region Serialize condition functions
		/// <summary>
		/// XmlSerializer calls ShouldSerializeX to decide whether to write property X, so these
		/// methods keep null properties out of the XML output.
		/// </summary>
		public bool ShouldSerializeToolbarItemId() { return this.ToolbarItemId.HasValue; }

		public bool ShouldSerializeBusinessObjectId() { return this.BusinessObjectId.HasValue; }

		public bool ShouldSerializePrivilegeId() { return this.PrivilegeId.HasValue; }

		public bool ShouldSerializeViewPrivilegeId() { return this.ViewPrivilegeId.HasValue; }

		public bool ShouldSerializeCreatePrivilegeId() { return this.CreatePrivilegeId.HasValue; }

		public bool ShouldSerializeEditPrivilegeId() { return this.EditPrivilegeId.HasValue; }

		public bool ShouldSerializeDeletePrivilegeId() { return this.DeletePrivilegeId.HasValue; }

		public bool ShouldSerializeSharePrivilegeId() { return this.SharePrivilegeId.HasValue; }

		public bool ShouldSerializeBusinessObjectBased() { return this.BusinessObjectBased.HasValue; }

		public bool ShouldSerializeInactive() { return this.Inactive.HasValue; }
        #endregion

        #region System Property
        /// <summary>
        /// A new view is built on every get. The first three columns bind to the "_cwname" aliases,
        /// which only the formatted-data joins in RetrieveMultipleQuery produce, so without
        /// IncludeFormattedData those columns have nothing to show.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var view = new PublishedDataView { DefaultView = true };

                view.AddColumn(ToolbarItemPrivilegeProperties.ToolbarItemIdName, "Toolbar Item", 300, 1, true);
                view.AddColumn(ToolbarItemPrivilegeProperties.PrivilegeIdName, "Task Privilege", 200, 1);
                view.AddColumn(ToolbarItemPrivilegeProperties.BusinessObjectIdName, "Business Object", 200, 2);

                view.AddStandardColumns();

                return view;
            }
        }
        #endregion

        #region Value mapping
		/// <summary>
        /// Set property value from query string.
        /// </summary>
        /// <param name="field">Field name.</param>
        /// <param name="value">Value.</param>
        internal override void SetValue(string field, object value)
        {
            // A null value returns early and leaves the property at its current value, so a null
            // column never clears a value that is already set.
            if (value == null) { return; }

            // Lower-casing makes the column match case-insensitive. Names not listed, such as the
            // audit columns and the "_cwname" aliases, fall through and are ignored.
            switch (field.ToLower())
			{
                case "toolbaritemid":
                    this.ToolbarItemId = ToGuid(value);
                    break;
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "privilegeid":
                    this.PrivilegeId = ToGuid(value);
                    break;
                case "viewprivilegeid":
                    // This is an unboxing cast, so a boxed long, short or string throws
                    // InvalidCastException instead of being converted.
                    this.ViewPrivilegeId = (int?)value;
                    break;
                case "createprivilegeid":
                    this.CreatePrivilegeId = (int?)value;
                    break;
                case "editprivilegeid":
                    this.EditPrivilegeId = (int?)value;
                    break;
                case "deleteprivilegeid":
                    this.DeletePrivilegeId = (int?)value;
                    break;
                case "shareprivilegeid":
                    this.SharePrivilegeId = (int?)value;
                    break;
                case "businessobjectbased":
                    this.BusinessObjectBased = (bool?)value;
                    break;

                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                // The primary key sets both DataId and Id. The .Value call assumes ToGuid gives a
                // Guid for this non-null value; if it gives null, InvalidOperationException is
                // thrown.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
			}
        }

        /// <summary>
        /// Returns only the Guid-valued reference columns. The int privilege columns, the flags,
        /// the primary key and unknown names all return null.
        /// </summary>
        internal override Guid? GetIdValue(String fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "toolbaritemid":
                    return this.ToolbarItemId;
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "privilegeid":
                    return this.PrivilegeId;

                case "originatingproductid":
                    return this.OriginatingProductId;
                default:
                    return null;
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Every property is written under its lowercase column key, nulls included, so the record
        /// carries explicit nulls and not missing keys.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var target = new ToolbarItemPrivilegeRecord();
            target["toolbaritemid"] = this.ToolbarItemId;
            target["businessobjectid"] = this.BusinessObjectId;
            target["privilegeid"] = this.PrivilegeId;
            target["viewprivilegeid"] = this.ViewPrivilegeId;
            target["createprivilegeid"] = this.CreatePrivilegeId;
            target["editprivilegeid"] = this.EditPrivilegeId;
            target["deleteprivilegeid"] = this.DeletePrivilegeId;
            target["shareprivilegeid"] = this.SharePrivilegeId;
            target["businessobjectbased"] = this.BusinessObjectBased;

            target["originatingproductid"] = this.OriginatingProductId;
            target["inactive"] = this.Inactive;

            // The primary key is added only when DataId is not Guid.Empty, so a record never saved
            // carries no key. If T is not compatible with ToolbarItemPrivilegeRecord, "as T"
            // returns null.
            if (!this.DataId.Equals(Guid.Empty)) { target[DatabasePrimaryKeyName] = this.DataId; }

            return target as T;
		}
		#endregion

		#region Query statement builder
		/// <summary>
		/// Get data query statement by id.
		/// </summary>
		/// <param name="id">Primary key value.</param>
		/// <returns>Query object.</returns>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// The AND filter holds a single primary key equality condition, so at most one row
			// matches.
			var query = new DataQuery(DatabaseTableName , this.GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName

				,Filter = new DataFilter(LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName , ConditionOperatorType.Equal , id);

			return query;
		}

		/// <summary>
		/// Get multiple data query statement.
		/// </summary>
		/// <param name="includeInactive">Flag to include inactive record.</param>
		/// <returns>Query object.</returns>
		internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
		{
			var query = new DataQuery(DatabaseTableName , this.GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName

				,Filter = new DataFilter(LogicalOperator.And)
			};

            // The inactive = false condition is added only when inactive rows are excluded.
            // RetrieveAll passes true, so the cache also loads inactive records.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive" , ConditionOperatorType.Equal , false);
            }

            return query;
		}

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, Boolean importMode)
        {
            // Builds the query for a caller's RetrieveMultipleRequest, adding joins, ordering,
            // paging and a parent filter on top of the full column list.
            var query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName

                ,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Joins and display fields are added only when IncludeFormattedData is explicitly
            // true.
            if (request.IncludeFormattedData == true)
            {
                // Each DataField's second argument matches the alias of a join added below. For
                // example, "privilegeprivilegeid" reads the joined privilege name into
                // "privilegeid_cwname". A field added without its join, or a join without its
                // field, breaks the pairing.
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("name", "toolbaritemtoolbaritemid", "toolbaritemid_cwname"));
                // In import mode the creator and modifier name fields are skipped, and so are
                // their systemuser joins further down. The two pairs of checks must stay in step.
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname" , "systemusercreatedby" , "createdby_cwname"));
                }
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname" , "systemusermodifiedby" , "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));

                // Left joins keep rows whose foreign key is null or unmatched; their "_cwname"
                // value then comes back null.
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                query.AddThisTableRelationship("toolbaritem", "toolbaritemid", "toolbaritemid", JoinOperator.LeftJoin, "toolbaritemtoolbaritemid");
                if (!importMode)
                {
                    // The systemuser table is joined twice under separate aliases, once through
                    // createdby and once through modifiedby, so both user names can be selected
                    // together.
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                }
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                }
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
            }

            // Creation time ascending is the default order, and caller sort options below replace
            // it.
            query.AddThisTableOrder("createdon" , SortOrder.Ascending);

            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both be set, or
                // .Value throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Clearing first means the caller's sort options replace the default createdon
                // order and are not added after it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended as the last sort key, so rows with equal sort
            // values keep a fixed order from page to page.
            query.AddThisTableOrder(query.PrimaryKeyName , SortOrder.Ascending);

            // A named parent field is checked as a valid database object name before it is used as
            // a column. If no ParentId is given, no parent filter is added at all.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName , "Invalid Parent Field" , "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName , ConditionOperatorType.Equal , request.ParentId.Value);
                }
            }
            else
            {
                // Without a parent field name, ParentId filters on the toolbar item, so toolbar
                // items are the default parent of these records.
                if (request.ParentId.HasValue) { query.AddThisTableCondition("ToolbarItemId" , ConditionOperatorType.Equal , request.ParentId.Value); }
            }

            return query;
        }
        #endregion

        #region Retrieved data handling
		/// <summary>
		/// Retrieve by id as metadata object.
		/// </summary>
		/// <param name="id">Database primary key guid.</param>
		/// <param name="platformManager">Platform manager.</param>
		/// <returns>ToolbarItemPrivilege object.</returns>
		internal override MetadataBase RetrieveById(Guid id , IPlatformManager platformManager)
		{
			// Retrieves through the DbContext cache loader using the single-row primary key query
			// built above.
			return platformManager.DbContext.RetrieveFirstForCache<ToolbarItemPrivilege>(this.RetrieveByIdQuery(id));
		}
		
		/// <summary>
		/// Loads every record, inactive ones included, for the cache; the short column list from
		/// GetFields is used.
		/// </summary>
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
		{
			var target = new List<MetadataBase>();

			target.AddRange(platformManager.DbContext.RetrieveMultipleForCache<ToolbarItemPrivilege>(RetrieveMultipleQuery(true)));

			return target;
		}
		#endregion

        #region Dependency
        /// <summary>
        /// Reports the privilege, toolbar item and business object references, each paired with its
        /// component type. OriginatingProductId is not passed as a dependency.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var target = new List<Component>();

            this.AppendDependency(target , this.PrivilegeId , ProductComponentType.Privilege);
            this.AppendDependency(target , this.ToolbarItemId , ProductComponentType.ToolbarItem);
            this.AppendDependency(target , this.BusinessObjectId , ProductComponentType.BusinessObject);

            return target;
        }
        #endregion
        
        #region Deserializing handler
        /// <summary>
        /// DataContractSerializer does not run constructors, so the table and primary key names set
        /// by the constructor are restored here before members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion
    }

    #region Property Constants
    /// <summary>
    /// These string constants mirror the entity's column names. The "_cwname" entries are the
    /// output aliases of the joined display names from RetrieveMultipleQuery, and PrimaryFieldName
    /// points at "privilegeid".
    /// </summary>
    public static class ToolbarItemPrivilegeProperties
    {
        #region Default
        public static readonly string DatabaseTableName = "toolbaritemprivilege";
        public static readonly string DatabasePrimaryKeyName = "toolbaritemprivilegeid";
        public static readonly string PrimaryFieldName = "privilegeid";

        public static readonly string ToolbarItemId = "toolbaritemid";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string ViewPrivilegeId = "viewprivilegeid";
        public static readonly string CreatePrivilegeId = "createprivilegeid";
        public static readonly string EditPrivilegeId = "editprivilegeid";
        public static readonly string DeletePrivilegeId = "deleteprivilegeid";
        public static readonly string SharePrivilegeId = "shareprivilegeid";
        public static readonly string BusinessObjectBased = "businessobjectbased";
        public static readonly string OriginatingProductId = "originatingproductid";

        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string ToolbarItemIdName = "toolbaritemid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        #endregion

        #region Maximum length
        /// <summary>
        /// These are the maximum lengths of the joined display-name values, one per "_cwname"
        /// alias. Nothing in this file enforces them.
        /// </summary>
        public static readonly Int32 BusinessObjectIdName_MaxLength = 128;
        public static readonly Int32 PrivilegeIdName_MaxLength = 200;
        public static readonly Int32 OriginatingProductIdName_MaxLength = 200;
        public static readonly Int32 ToolbarItemIdName_MaxLength = 100;
        #endregion
    }
    #endregion
}
