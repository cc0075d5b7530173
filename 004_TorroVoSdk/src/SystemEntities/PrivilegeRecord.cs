/*
 * Describes the privilege table for the SDK with a static class of column-name and length
 * constants and a record type. The record's typed properties read and write columns of an
 * underlying field store keyed by the same lowercase names. The record builds DataQuery objects
 * for fetching one row by id, an unfiltered list, or a filtered, sorted, optionally paged list.
 * When formatted data is requested, the queries add left joins that pull display names for
 * referenced rows and the option-set label of the privilege type. Before create or update,
 * validation requires a non-empty name of at most 200 characters and a positive type and code.
 * IsValidForUpdate reports the type column as not updatable.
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
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Column names and length limits kept as plain strings and ints; the entries ending in _cwname
	/// match the aliases the query methods below give to joined display-name columns.
	/// </summary>
	public static class PrivilegeProperties
	{
		public static readonly string DatabaseTableName = "privilege";
		public static readonly string DatabasePrimaryKeyName = "privilegeid";
		public static readonly string PrimaryFieldName = "name";
		public static readonly string Name = "name";
        public static readonly string Code = "code";
        public static readonly string PrivilegeType = "privilegetype";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string BusinessFeatureId = "businessfeatureid";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string BusinessFeatureIdName = "businessfeatureid_cwname";
        /// <summary>
        /// Name_MaxLength is the only limit the record itself checks, through ValidateMaxLength;
        /// the other limits are not checked anywhere in the record.
        /// </summary>
        public static readonly int Name_MaxLength = 200;
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int BusinessFeatureIdName_MaxLength = 200;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly string PrivilegeTypeName = "privilegetype_cwname";
    }

	/// <summary>
	/// Each public property is a view over the base record's keyed field store: getters read by
	/// column name and setters write through the indexer, so a property and its column string must
	/// stay in step.
	/// </summary>
	[Serializable()]
	[DataContract()]
    public class PrivilegeRecord : BusinessData
    {
        #region Static Fields

        /// <summary>
        /// These hide the base members with new; they are passed to the base constructor and set
        /// again in OnDeserializing.
        /// </summary>
        public new const string DatabaseTableName = "privilege";
        public new const string DatabasePrimaryKeyName = "privilegeid";

        #endregion

        #region Constructors

        public PrivilegeRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion

        #region Fields
        /// <summary>
        /// Core columns used as the base field list of the by-id and plain list queries; they leave
        /// out the audit, import and legacyid columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
			"privilegeid",
			"businessfeatureid",
			"businessmoduleid",
			"code",
			"inactive",
			"name",
			"originatingproductid",
			"privilegetype"
			};
        }
        /// <summary>
        /// Every column of the table, including the created/modified audit columns and import
        /// sequences; used by the request list query and added to the by-id query when formatted
        /// data is wanted.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
			"businessfeatureid",
			"businessmoduleid",
			"code",
			"createdby",
			"createdon",
			"importcreatesequence",
			"importupdatesequence",
			"inactive",
			"legacyid",
			"modifiedby",
			"modifiedon",
			"name",
			"originatingproductid",
			"privilegeid",
			"privilegetype"
			};
        }


        [IgnoreDataMember()]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        [IgnoreDataMember()]
        public int? Code { get { return GetFieldValue<int?>("code"); } set { this["code"] = value; } }
        [IgnoreDataMember()]
        public int? PrivilegeType { get { return GetFieldValue<int?>("privilegetype"); } set { this["privilegetype"] = value; } }
        /// <summary>
        /// Guid columns are read through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, so
        /// converting the stored value is left to that base helper.
        /// </summary>
        [IgnoreDataMember()]
        public Guid? OriginatingProductId { get { return GetGuidValue("originatingproductid"); } set { this["originatingproductid"] = value; } }
        [IgnoreDataMember()]
        public Guid? BusinessModuleId { get { return GetGuidValue("businessmoduleid"); } set { this["businessmoduleid"] = value; } }
        [IgnoreDataMember()]
        public Guid? BusinessFeatureId { get { return GetGuidValue("businessfeatureid"); } set { this["businessfeatureid"] = value; } }
        [IgnoreDataMember()]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }

        /// <summary>
        /// Each flag asks the base record whether the named column differs from its previously
        /// captured value.
        /// </summary>
        [XmlIgnore()]
        public bool NameHasChanged => HasChanged("name");
        [XmlIgnore()]
        public bool CodeHasChanged => HasChanged("code");
        [XmlIgnore()]
        public bool PrivilegeTypeHasChanged => HasChanged("privilegetype");
        [XmlIgnore()]
        public bool OriginatingProductIdHasChanged => HasChanged("originatingproductid");
        [XmlIgnore()]
        public bool BusinessModuleIdHasChanged => HasChanged("businessmoduleid");
        [XmlIgnore()]
         public bool BusinessFeatureIdHasChanged => HasChanged("businessfeatureid");
        [XmlIgnore()]
          public bool InactiveHasChanged => HasChanged("inactive");


        /// <summary>
        /// Previous values come from the base record's stored originals, using the Guid-specific
        /// reader for Guid columns to mirror the current-value getters.
        /// </summary>
        [XmlIgnore()]
        public string NameOldValue => GetPreviousFieldValue<string>("name");
        [XmlIgnore()]
        public int? CodeOldValue => GetPreviousFieldValue<int?>("code");
        [XmlIgnore()]
        public int? PrivilegeTypeOldValue => GetPreviousFieldValue<int?>("privilegetype");
        [XmlIgnore()]
        public Guid? OriginatingProductIdOldValue => GetPreviousGuidValue("originatingproductid");
        [XmlIgnore()]
        public Guid? BusinessModuleIdOldValue => GetPreviousGuidValue("businessmoduleid");
        [XmlIgnore()]
        public Guid? BusinessFeatureIdOldValue => GetPreviousGuidValue("businessfeatureid");
        [XmlIgnore()]
        public bool? InactiveOldValue => GetPreviousFieldValue<bool?>("inactive");

        #endregion

        #region Serialization Conditional Methods

        /// <summary>
        /// The ShouldSerialize methods follow the Json.NET naming convention, so a null property is
        /// omitted from the output instead of being written as null.
        /// </summary>
        public bool ShouldSerializeCode()
        {
            return Code != null ? true : false;
        }
        public bool ShouldSerializePrivilegeType()
        {
            return PrivilegeType != null ? true : false;
        }
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null ? true : false;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null ? true : false;
        }
        public bool ShouldSerializeBusinessFeatureId()
        {
            return BusinessFeatureId != null ? true : false;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive != null ? true : false;
        }
        #endregion

		#region Reference fields methods

        /// <summary>
        /// Display names of referenced rows are held by the base record against the reference
        /// column name, such as businessmoduleid, not against the _cwname alias.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember()]
		public string BusinessModuleIdName 
        {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }
        [XmlIgnore()]
        [IgnoreDataMember()]
		public string BusinessFeatureIdName 
        {
            get { return GetReferenceFieldValueName("businessfeatureid"); }
            set { SetReferenceFieldValueName("businessfeatureid", value); }
        }
        [XmlIgnore()]
        [IgnoreDataMember()]
		public string OriginatingProductIdName 
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }
        
        /// <summary>
        /// These track edits to the display names and their prior values the same way the column
        /// properties track theirs.
        /// </summary>
        [XmlIgnore()]
        public bool BusinessModuleIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("businessmoduleid"); } } 
        [XmlIgnore()]
        public bool BusinessFeatureIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("businessfeatureid"); } } 
        [XmlIgnore()]
        public bool OriginatingProductIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("originatingproductid"); } }
        
        [XmlIgnore()]
        public string BusinessModuleIdNameOldValue { get {return  GetPreviousReferenceFieldValueName("businessmoduleid"); } }
        [XmlIgnore()]
        public string BusinessFeatureIdNameOldValue { get {return  GetPreviousReferenceFieldValueName("businessfeatureid"); } }
        [XmlIgnore()]
        public string OriginatingProductIdNameOldValue { get {return  GetPreviousReferenceFieldValueName("originatingproductid"); } }

        #endregion

		#region Optionset Properties

        /// <summary>
        /// The privilege type is an option-set integer, and its label is kept with the same
        /// reference-name helpers used for lookup columns, keyed by privilegetype.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember()]
		public string PrivilegeTypeName 
        {
            get { return GetReferenceFieldValueName("privilegetype"); }
            set { SetReferenceFieldValueName("privilegetype", value); }
        }

		#endregion

		#region Query Methods 

		/// <summary>
		/// Always returns the core fields plus an equality test on privilegeid. With
		/// includeFormattedData it also adds all columns and left joins to module, feature, product
		/// and the creating and modifying users. Each join has its own alias so systemuser can be
		/// joined twice, and left joins keep the row when a reference is null.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
            
                query.Fields.Add(new DataField("text", "optionsetvalueprivilegetype","privilegetype_cwname"));
                // Joins optionsetvalue filtered to one fixed option-set id and matched on
                // numericcode = privilegetype, so the label for the stored integer comes back as
                // privilegetype_cwname.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueprivilegetype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("082c7e22-83e1-484f-bf96-6440db380395"), false).AddFieldJoin("numericcode", DatabaseTableName, "privilegetype");
            }
            // The id condition is added after the optional joins and applies in both cases.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns the core fields with an empty AND filter: no inactive filter, ordering, paging
        /// or search.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            return query;
        }

        /// <summary>
        /// Builds the list query for a request: all columns, active rows only, optional
        /// display-name joins, then ordering, paging and search. For example, PageNumber 2 and
        /// RecordsPerPage 50 with no SortOptions sorts by code, then privilegeid, and takes the
        /// second page of 50.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            // Inactive rows are always excluded here, and no request setting can include them.
            dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            if (request.IncludeFormattedData == true)
            {
                
                dataQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                dataQuery.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid", false);
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
            
                dataQuery.Fields.Add(new DataField("text", "optionsetvalueprivilegetype","privilegetype_cwname"));
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueprivilegetype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("082c7e22-83e1-484f-bf96-6440db380395"), false).AddFieldJoin("numericcode", DatabaseTableName, "privilegetype");
            }
            dataQuery.AddThisTableOrder("code", SortOrder.Ascending);
            //Paging
            if (request.UsePaging == true)
            {
                // When UsePaging is true, both PageNumber and RecordsPerPage must be set, because
                // .Value throws InvalidOperationException on a null.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            //Sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the default code order rather than adding to it.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // Because the key is appended after any sort, two privileges that both have code 5
            // always come back in privilegeid order.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending); //needed for stable paging

            //Searching
            if (request.SearchBy.IsNotEmpty())
                dataQuery.Filter.AddFilter(LogicalOperator.Or).AddCondition(dataQuery.TableAlias, "Name", ConditionOperatorType.Contain, request.SearchBy);

            return dataQuery;
        }

        #endregion


        /// <summary>
        /// Only Name is length-checked here, against the 200 limit from PrivilegeProperties, with
        /// "Validation" passed as the category.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", PrivilegeProperties.Name_MaxLength);
        }

        #region Local Business Rule

        /// <summary>
        /// Data-contract and binary deserialization do not run the constructor, so the table and
        /// key names are set here before members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region Saving Methods

        /// <summary>
        /// Rejects privilegetype as an update target, matching case-insensitively, so a field of
        /// "PrivilegeType" returns false. Every other column is decided by the base rule.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            if (new[] { "privilegetype" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;

            return base.IsValidForUpdate(field);
        }

        /// <summary>
        /// Base create checks run first, then Name must be non-empty, PrivilegeType and Code must
        /// pass ThrowIfNotPositive, and Name must fit its length limit.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            ParameterHandler.ThrowIfNotPositive(this.PrivilegeType, "PrivilegeType", "Validation");
            ParameterHandler.ThrowIfNotPositive(this.Code, "Code", "Validation");
            ValidateMaxLength();
        }

        /// <summary>
        /// Applies the same checks as create after the base update checks, so an update must still
        /// carry a name, a type and a code.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            ParameterHandler.ThrowIfNotPositive(this.PrivilegeType, "PrivilegeType", "Validation");
            ParameterHandler.ThrowIfNotPositive(this.Code, "Code", "Validation");
            ValidateMaxLength();
        }
        #endregion

        /// <summary>
        /// This is the only member of the class marked DataMember, so data-contract serialization
        /// carries the type as this enum. A missing integer reads as Unknown, and assigning Unknown
        /// is ignored. For example, if the column holds 3, setting Unknown leaves it at 3.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        public PrivilegeType Type 
        {
            get 
            {
                if (this.PrivilegeType.HasValue) 
                    return (PrivilegeType)this.PrivilegeType.Value;

                return Enums.PrivilegeType.Unknown;
            }
            set 
            {
                if (value != Enums.PrivilegeType.Unknown)
                    this.PrivilegeType = (int)value;
            }
        }
	}
}
