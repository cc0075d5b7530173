/*
 * Maps one row of the splashscreen table to an editable record: typed properties read and write a
 * base-class field store keyed by lowercase column name, and every column also exposes a change
 * flag and its previous value. Reference columns (originating product, header, subheader) also
 * carry a display name held by the base class. Query builders turn a single id or a
 * retrieve-multiple request into a DataQuery, optionally left-joining lookup tables to fetch
 * display text. Create and update hooks enforce required values and length limits, and block
 * changes to the unique name; a deserialization hook restores the table and key names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Log;

namespace TorroVo.Sdk.SystemEntities
{
    #region SplashScreenRecord
    /// <summary>
    /// Customise the look and feel of the animated splash screen within the TorroVo system.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SplashScreenRecord : BusinessData
    {
        /// <summary>
        /// Table name passed to the base constructor and used as the main table of every query
        /// built here.
        /// </summary>
        public const string DatabaseTableName = "splashscreen";
        public const string DatabasePrimaryKeyName = "splashscreenid";
        /// <summary>
        /// Core column list: the primary key plus eight data columns (nine entries), without the
        /// audit columns; the lean retrieve queries start from it.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {     SplashScreenRecord.DatabasePrimaryKeyName,
                "area",
                "groupbymodule",
                "headerid",
                "headerimage",
                "inactive",
                "originatingproductid",
                "subheaderid",
                "uniquename" };
        }
        /// <summary>
        /// Full column list of thirteen entries: the nine core columns plus createdby, createdon,
        /// modifiedby and modifiedon. Neither list names "itemsjson", so the queries built in this
        /// class do not select that column.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {                 "area",
				"createdby",
				"createdon",
				"groupbymodule",
				"headerid",
				"headerimage",
				"inactive",
				"modifiedby",
				"modifiedon",
				"originatingproductid",
				SplashScreenRecord.DatabasePrimaryKeyName,
				"subheaderid",
				"uniquename" };
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SplashScreenRecord"/> class.
        /// </summary>
        public SplashScreenRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    
        #region Public Properties
        
        /// <summary>
        /// Area
        /// </summary>
		[IgnoreDataMember]
        public string Area
        {
            // Reads and writes go through the base-class store under the lowercase column key; the
            // same key string is used by the matching HasChanged and old-value members, so a
            // renamed column must be changed in all of them.
            get { return this.GetFieldValue<string>("area"); }
            set { this["area"] = value; }
        }
        
        /// <summary>
        /// UniqueName
        /// </summary>
		[IgnoreDataMember]
        public string UniqueName
        {
            get { return this.GetFieldValue<string>("uniquename"); }
            set { this["uniquename"] = value; }
        }
        
        /// <summary>
        /// HeaderId
        /// </summary>
		[IgnoreDataMember]
        public Guid? HeaderId
        {
            // Guid columns are read through GetGuidValue rather than GetFieldValue, so an unset
            // reference comes back as a null Guid? instead of a value that callers must convert.
            get { return GetGuidValue("headerid"); }
            set { this["headerid"] = value; }
        }
        
        /// <summary>
        /// SubHeaderId
        /// </summary>
		[IgnoreDataMember]
        public Guid? SubHeaderId
        {
            get { return GetGuidValue("subheaderid"); }
            set { this["subheaderid"] = value; }
        }
        
        /// <summary>
        /// HeaderImage
        /// </summary>
		[IgnoreDataMember]
        public string HeaderImage
        {
            get { return this.GetFieldValue<string>("headerimage"); }
            set { this["headerimage"] = value; }
        }
        
        /// <summary>
        /// OriginatingProductId
        /// </summary>
		[IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }
        
        /// <summary>
        /// GroupByModule
        /// </summary>
		[IgnoreDataMember]
        public bool? GroupByModule
        {
            // Nullable bool, so an unset column reads as null rather than false and
            // ShouldSerializeGroupByModule can tell the two apart.
            get { return this.GetFieldValue<bool?>("groupbymodule"); }
            set { this["groupbymodule"] = value; }
        }
        
        /// <summary>
        /// Inactive
        /// </summary>
		[IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        
        /// <summary>
        /// ItemsJson
        /// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
        public string ItemsJson
        {
            // Marked both XmlIgnore and IgnoreDataMember, so neither XML nor data-contract
            // serialization writes this value.
            get { return this.GetFieldValue<string>("itemsjson"); }
            set { this["itemsjson"] = value; }
        }
        
        #region Changed Properties
		
		/// <summary>
        /// Area has changed
        /// </summary>
        [XmlIgnore]
        public bool AreaHasChanged
        {
            // Asks the base class whether the "area" key was assigned since the record was loaded;
            // ValidateForUpdate relies on this to check Area only when it was touched.
            get { return HasChanged("area"); }
        }
		
		/// <summary>
        /// UniqueName has changed
        /// </summary>
        [XmlIgnore]
        public bool UniqueNameHasChanged
        {
            get { return HasChanged("uniquename"); }
        }
		
		/// <summary>
        /// HeaderId has changed
        /// </summary>
        [XmlIgnore]
        public bool HeaderIdHasChanged
        {
            get { return HasChanged("headerid"); }
        }
		
		/// <summary>
        /// SubHeaderId has changed
        /// </summary>
        [XmlIgnore]
        public bool SubHeaderIdHasChanged
        {
            get { return HasChanged("subheaderid"); }
        }
		
		/// <summary>
        /// HeaderImage has changed
        /// </summary>
        [XmlIgnore]
        public bool HeaderImageHasChanged
        {
            get { return HasChanged("headerimage"); }
        }
		
		/// <summary>
        /// OriginatingProductId has changed
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }
		
		/// <summary>
        /// GroupByModule has changed
        /// </summary>
        [XmlIgnore]
        public bool GroupByModuleHasChanged
        {
            get { return HasChanged("groupbymodule"); }
        }
		
		/// <summary>
        /// Inactive has changed
        /// </summary>
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
		
		/// <summary>
        /// ItemsJson has changed
        /// </summary>
        [XmlIgnore]
        public bool ItemsJsonHasChanged
        {
            get { return HasChanged("itemsjson"); }
        }
				
		#endregion
        
		#region Old Values
		
		/// <summary>
        /// Area old value
        /// </summary>
		[XmlIgnore]
        public string AreaOldValue
        {
            // Returns the value the column held before the current edit, so a caller can compare
            // old and new values.
            get { return this.GetPreviousFieldValue<string>("area"); }
        }
		
		/// <summary>
        /// UniqueName old value
        /// </summary>
		[XmlIgnore]
        public string UniqueNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("uniquename"); }
        }
		
		/// <summary>
        /// HeaderId old value
        /// </summary>
		[XmlIgnore]
        public Guid? HeaderIdOldValue
        {
            // Previous-value Guid columns use the Guid helper for the same null handling as the
            // current-value getters.
            get { return GetPreviousGuidValue("headerid"); }
        }
		
		/// <summary>
        /// SubHeaderId old value
        /// </summary>
		[XmlIgnore]
        public Guid? SubHeaderIdOldValue
        {
            get { return GetPreviousGuidValue("subheaderid"); }
        }
		
		/// <summary>
        /// HeaderImage old value
        /// </summary>
		[XmlIgnore]
        public string HeaderImageOldValue
        {
            get { return this.GetPreviousFieldValue<string>("headerimage"); }
        }
		
		/// <summary>
        /// OriginatingProductId old value
        /// </summary>
		[XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }
		
		/// <summary>
        /// GroupByModule old value
        /// </summary>
		[XmlIgnore]
        public bool? GroupByModuleOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("groupbymodule"); }
        }
		
		/// <summary>
        /// Inactive old value
        /// </summary>
		[XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }
		
		/// <summary>
        /// ItemsJson old value
        /// </summary>
		[XmlIgnore]
        public string ItemsJsonOldValue
        {
            get { return this.GetPreviousFieldValue<string>("itemsjson"); }
        }
		
		#endregion
        #endregion
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeHeaderId()
        {
            // XmlSerializer calls ShouldSerializeX methods by name; returning false when HeaderId
            // is null leaves the element out of the XML instead of writing an empty Guid.
            return HeaderId.HasValue;
        }
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeSubHeaderId()
        {
            return SubHeaderId.HasValue;
        }
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
        }
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeGroupByModule()
        {
            return GroupByModule.HasValue;
        }
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        #region Public Properties for Referenced Fields
				
		/// <summary>
        /// OriginatingProductIdName
        /// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
        public string OriginatingProductIdName
        {
            // Display name for the referenced product, stored by the base class under the
            // reference column key rather than as a separate column; setting it does not change
            // the Guid in originatingproductid.
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }
		/// <summary>
        /// HeaderIdName
        /// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
        public string HeaderIdName
        {
            get { return GetReferenceFieldValueName("headerid"); }
            set { SetReferenceFieldValueName("headerid", value); }
        }
		/// <summary>
        /// SubHeaderIdName
        /// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
        public string SubHeaderIdName
        {
            get { return GetReferenceFieldValueName("subheaderid"); }
            set { SetReferenceFieldValueName("subheaderid", value); }
        }
		#endregion

        #region Public Properties for Referenced Changed
		
		/// <summary>
        /// OriginatingProductIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            // Change flag for the display name only, tracked apart from
            // OriginatingProductIdHasChanged on the Guid itself.
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }
		/// <summary>
        /// HeaderIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool HeaderIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("headerid"); }
        }
		/// <summary>
        /// SubHeaderIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool SubHeaderIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("subheaderid"); }
        }
		#endregion

        #region OldValue for Referenced Name fields
		/// <summary>
        /// OriginatingProductIdName old value
        /// </summary>
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            // Previous display name, kept separately from OriginatingProductIdOldValue on the
            // Guid.
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }
		/// <summary>
        /// HeaderIdName old value
        /// </summary>
        [XmlIgnore]
        public string HeaderIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("headerid"); }
        }
		/// <summary>
        /// SubHeaderIdName old value
        /// </summary>
        [XmlIgnore]
        public string SubHeaderIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("subheaderid"); }
        }
		#endregion

        #region Public Methods

        /// <summary>
        /// Generate retrieve by id query.  Called by the Retreive method.
        /// </summary>
        /// <returns>DataQuery</returns> 
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the nine core columns; the formatted branch adds the audit columns and
            // the joined display text.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            if (includeFormattedData)
            {
                // Adds the full list on top of the core list, so the formatted query also returns
                // createdby, createdon, modifiedby and modifiedon.
                query.AddThisTableFields(GetAllFields());
                //ADD FORMATTED FIELDS HERE
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringheaderid", "headerid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringsubheaderid", "subheaderid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                // Left joins keep the splash screen row when a reference column is null or matches
                // no row, in which case the display column is null. The localizedstring and
                // systemuser tables are each joined twice under different aliases so the header
                // and subheader (or creator and modifier) resolve independently.
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "headerid", JoinOperator.LeftJoin, "localizedstringheaderid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "subheaderid", JoinOperator.LeftJoin, "localizedstringsubheaderid", false);
                query.AddThisTableRelationship("systemuser","systemuserid","createdby",JoinOperator.LeftJoin,"systemusercreatedby",false);
                query.AddThisTableRelationship("systemuser","systemuserid","modifiedby",JoinOperator.LeftJoin,"systemusermodifiedby",false);
    
            }
            // The key condition is added on both paths, so the query returns at most the one row
            // with this id.
            query.AddThisTableCondition(DatabasePrimaryKeyName,ConditionOperatorType.Equal,id);
    
            return query;
        }

        /// <summary>
        /// Generate multiple retrieve query, called by the RetreiveMultiple method
        /// </summary>
        /// <returns>DataQuery</returns> 
        public override DataQuery RetriveMultipleQuery()
        {
            // Lean list query with no conditions, order or paging; it selects every row with the
            // nine core columns.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            return query;
        }

        
        /// <summary>
        /// Builds the paged, sorted and searchable list query from a request; it selects all
        /// thirteen columns even when formatted data is not asked for.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            // A null IncludeFormattedData counts as false, so the joins are added only when it is
            // explicitly true.
            if(request.IncludeFormattedData.GetValueOrDefault())
            {
                //ADD FORMATTED FIELDS HERE
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringheaderid", "headerid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringsubheaderid", "subheaderid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "headerid", JoinOperator.LeftJoin, "localizedstringheaderid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "subheaderid", JoinOperator.LeftJoin, "localizedstringsubheaderid", false);
                query.AddThisTableRelationship("systemuser","systemuserid","createdby",JoinOperator.LeftJoin,"systemusercreatedby",false);
                query.AddThisTableRelationship("systemuser","systemuserid","modifiedby",JoinOperator.LeftJoin,"systemusermodifiedby",false);
    
            }
            // Default order is by uniquename ascending; the block below replaces it when the
            // caller supplies sort options.
            query.AddThisTableOrder("uniquename", SortOrder.Ascending);
            // When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
            // reading Value on a null Guid? or int? throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
    
            // Caller sort options replace the default uniquename order entirely, instead of being
            // added after it.
            if ((request.SortOptions != null) && (request.SortOptions.Count > 0))
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended as the last sort column so rows with equal sort
            // values keep a fixed order across pages; for example, two rows both named "main" are
            // ordered by their ids, so page 1 and page 2 neither repeat nor skip one of them.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
    
            // An empty or missing SearchBy adds no condition, so every row matches.
            if (request.SearchBy.IsNotEmpty())
            {
                // The search sits in its own Or group nested in the root And filter, so further
                // search conditions added to this group widen the match without loosening other
                // And conditions.
                DataFilter filter = query.Filter.AddFilter(LogicalOperator.Or);
                // Matches rows whose UniqueName contains the search text, for example "intro"
                // matches "sales-intro-v2".
                filter.AddCondition(query.TableAlias, "UniqueName", ConditionOperatorType.Contain, request.SearchBy);
    
            }
    
    
    
            return query;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Length limits per column: Area and UniqueName allow 100 characters, HeaderImage 500; a
        /// 101-character Area throws a validation exception. Both create and update call this,
        /// after their required-value checks.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.Area,"Area", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(this.UniqueName,"UniqueName", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(this.HeaderImage,"HeaderImage", "Validation", 500);
        }
        #endregion
        #region Serialization
        /// <summary>
        /// DataContractSerializer builds objects without running the constructor, so this hook sets
        /// the table and key names that the constructor would have passed to the base class before
        /// any members are filled in.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = SplashScreenRecord.DatabaseTableName;
            this.PrimaryKeyName = SplashScreenRecord.DatabasePrimaryKeyName;
        }          
        #endregion
        #region Override Methods        
        
        /// <summary>
        /// Decides per field whether an update may write it; UniqueName is refused here and every
        /// other field falls through to the base rule.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            string[] invalidList = new string[] { "UniqueName" };

            // Comparison ignores case, so "uniquename" or "UNIQUENAME" is refused as well as
            // "UniqueName".
            if (invalidList.Any(x => (x.Equals(field, StringComparison.OrdinalIgnoreCase))))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
        }
        /// <summary>
        /// Base checks run first, then the required values; a record with an empty UniqueName
        /// throws before any length check.
        /// </summary>
        internal override void ValidateForCreate()
        {
			base.ValidateForCreate();
            ParameterHandler.ThrowIfEmpty(this.UniqueName,"UniqueName","Validation");
			ParameterHandler.ThrowIfEmpty(this.Area,"Area","Validation");
			ParameterHandler.ThrowIfEmpty(this.HeaderImage,"HeaderImage","Validation");
			// A header may be given either as a HeaderId or as a HeaderIdName; only when the id is
			// missing must the name be non-empty, so a record with neither fails.
			if(this.HeaderId.HasValue == false){ ParameterHandler.ThrowIfEmpty(this.HeaderIdName, "Header", "Validation"); }
			ValidateMaxLength();
        }
        /// <summary>
        /// Update checks only the values that were changed, so a record loaded with a blank Area
        /// can still be saved as long as Area is not edited.
        /// </summary>
        internal override void ValidateForUpdate()
        {
			base.ValidateForUpdate();
			// Requires a non-empty header name only when the base class reports a change under the
			// key "HeaderIdName".
			if(this.HasChanged("HeaderIdName"))
			{
				ParameterHandler.ThrowIfEmpty(this.HeaderIdName, "Header", "Validation");
			}
			if(AreaHasChanged){ ParameterHandler.ThrowIfEmpty(this.Area,"Area","Validation"); }
			if(HeaderImageHasChanged){ ParameterHandler.ThrowIfEmpty(this.HeaderImage,"HeaderImage","Validation"); }
			// Length limits are checked on every update, including for columns that were not
			// changed.
			ValidateMaxLength();
        }
        #endregion
    }
    #endregion
}
