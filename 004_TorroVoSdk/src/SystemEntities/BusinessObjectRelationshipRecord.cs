/*
 * Maps one row of the businessobjectrelationship table to typed properties and builds the queries
 * that read such rows. The typed properties read and write named columns through the BusinessData
 * base class. Companion properties report that base class's change tracking and previous values
 * for each column, and ShouldSerialize methods leave unset nullable values out of the output. The
 * query builders start from one of two column lists. They can left-join the creating and modifying
 * users, the originating product, both referenced business objects and the business object field
 * to fetch display names, and they add filters, ordering and paging taken from a request.
 * Validation hooks require references on create, check string lengths on update and bar three
 * columns from being updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Record type for one relationship row. IgnoreDataMember on each typed property keeps the data
    /// contract serializer from writing that property, while [Serializable] and the ShouldSerialize
    /// methods below serve other serializers.
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class BusinessObjectRelationshipRecord: BusinessData
    {
        /// <summary>
        /// Table name passed to the base constructor and used by every query built here;
        /// OnDeserializing sets it again.
        /// </summary>
        public const string DatabaseTableName = "businessobjectrelationship";
        /// <summary>
        /// Primary key column; besides keying single-row lookups, it is appended as the final
        /// ascending sort in list queries.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectrelationshipid";

        /// <summary>
        /// Base column list: the primary key and the relationship's own columns, without the
        /// createdby, createdon, modifiedby and modifiedon audit columns. A new array is built on
        /// each call, so no caller shares an array with another.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,"apiroute","businessobjectfieldid","businessobjectid","canbecustomized","cascadeassign","cascadedatarestriction","cascadedelete","defaultapiroute","displayname","excludefromadvancesearch","excludefromworkflow","inactive","isdbconstraint","ismultilookup","isparental","multilookupdefault","multilookupdisplayorder","originatingproductid","processorder","referencebusinessobjectid","relationshipname","restrictionapplyorder","setemptyondelete","shortrelationshipname","systemcreated","visible" 
            };
        }

        /// <summary>
        /// Full column list: the same columns as GetFields plus the four audit columns. It is used
        /// for formatted single-row lookups and for request-driven list queries.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "apiroute","businessobjectfieldid","businessobjectid",DatabasePrimaryKeyName,"canbecustomized","cascadeassign","cascadedatarestriction","cascadedelete","createdby","createdon","defaultapiroute","displayname","excludefromadvancesearch","excludefromworkflow","inactive","isdbconstraint","ismultilookup","isparental","modifiedby","modifiedon","multilookupdefault","multilookupdisplayorder","originatingproductid","processorder","referencebusinessobjectid","relationshipname","restrictionapplyorder","setemptyondelete","shortrelationshipname","systemcreated","visible" 
            };
        }

        /// <summary>
        /// Hands the table and key names to BusinessData so the base class knows which table and
        /// key this record belongs to.
        /// </summary>
        public BusinessObjectRelationshipRecord() : base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }

		#region string field properties
		/// <summary>
		/// Each typed property below reads its column through a base getter (GetGuidValue for
		/// identifiers, GetFieldValue for the rest) and writes through the base indexer, using the
		/// same lower-case column name that appears in GetFields and GetAllFields.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectFieldId
		{
			get { return GetGuidValue("businessobjectfieldid"); }
			set { this["businessobjectfieldid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? ReferenceBusinessObjectId
		{
			get { return GetGuidValue("referencebusinessobjectid"); }
			set { this["referencebusinessobjectid"] = value; }
		}
		
		/// <summary>
		/// Limited to 128 characters by ValidateMaxLength on update; it is also the column used for
		/// the default list order and for SearchBy matching.
		/// </summary>
		[IgnoreDataMember]
		public String RelationshipName
		{
		    get { return GetFieldValue<string>("relationshipname"); }
            set { this["relationshipname"] = value; }
		}
		
		/// <summary>
		/// IsValidForUpdate refuses this column, so it can be set when creating a record but not
		/// through an update.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get { return GetGuidValue("businessobjectid"); }
			set { this["businessobjectid"] = value; }
		}
		
		/// <summary>
		/// Also refused by IsValidForUpdate, together with businessobjectid and
		/// businessobjectfieldid.
		/// </summary>
		[IgnoreDataMember]
		public Boolean? SystemCreated
		{
		    get { return GetFieldValue<bool?>("systemcreated"); }
            set { this["systemcreated"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? MultilookupDefault
		{
		    get { return GetFieldValue<bool?>("multilookupdefault"); }
            set { this["multilookupdefault"] = value; }
		}
		
		[IgnoreDataMember]
		public int? ProcessOrder
		{
		    get { return GetFieldValue<int?>("processorder"); }
            set { this["processorder"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? IsDBConstraint
		{
		    get { return GetFieldValue<bool?>("isdbconstraint"); }
            set { this["isdbconstraint"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? CascadeDelete
		{
		    get { return GetFieldValue<bool?>("cascadedelete"); }
            set { this["cascadedelete"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? CascadeAssign
		{
		    get { return GetFieldValue<bool?>("cascadeassign"); }
            set { this["cascadeassign"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? CascadeDataRestriction
		{
		    get { return GetFieldValue<bool?>("cascadedatarestriction"); }
            set { this["cascadedatarestriction"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? CanBeCustomized
		{
		    get { return GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get { return GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? IsMultiLookup
		{
		    get { return GetFieldValue<bool?>("ismultilookup"); }
            set { this["ismultilookup"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? Visible
		{
		    get { return GetFieldValue<bool?>("visible"); }
            set { this["visible"] = value; }
		}
		
		[IgnoreDataMember]
		public int? RestrictionApplyOrder
		{
		    get { return GetFieldValue<int?>("restrictionapplyorder"); }
            set { this["restrictionapplyorder"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? ExcludeFromWorkflow
		{
		    get { return GetFieldValue<bool?>("excludefromworkflow"); }
            set { this["excludefromworkflow"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? IsParental
		{
		    get { return GetFieldValue<bool?>("isparental"); }
            set { this["isparental"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? ExcludeFromAdvanceSearch
		{
		    get { return GetFieldValue<bool?>("excludefromadvancesearch"); }
            set { this["excludefromadvancesearch"] = value; }
		}
		
		[IgnoreDataMember]
		public Boolean? SetEmptyOnDelete
		{
		    get { return GetFieldValue<bool?>("setemptyondelete"); }
            set { this["setemptyondelete"] = value; }
		}
		
		/// <summary>
		/// DisplayName, ApiRoute and DefaultApiRoute are each limited to 450 characters by
		/// ValidateMaxLength.
		/// </summary>
		[IgnoreDataMember]
		public String DisplayName
		{
		    get { return GetFieldValue<string>("displayname"); }
            set { this["displayname"] = value; }
		}
		
		[IgnoreDataMember]
		public String ApiRoute
		{
		    get { return GetFieldValue<string>("apiroute"); }
            set { this["apiroute"] = value; }
		}
		
		[IgnoreDataMember]
		public String DefaultApiRoute
		{
		    get { return GetFieldValue<string>("defaultapiroute"); }
            set { this["defaultapiroute"] = value; }
		}
		
		[IgnoreDataMember]
		public int? MultilookupDisplayOrder
		{
		    get { return GetFieldValue<int?>("multilookupdisplayorder"); }
            set { this["multilookupdisplayorder"] = value; }
		}
		
		/// <summary>
		/// Limited to 64 characters by ValidateMaxLength.
		/// </summary>
		[IgnoreDataMember]
		public String ShortRelationshipName
		{
		    get { return GetFieldValue<string>("shortrelationshipname"); }
            set { this["shortrelationshipname"] = value; }
		}
		
		/// <summary>
		/// The request-driven RetrieveMultipleQuery always filters on inactive equal to false, so
		/// rows with this set do not appear in those results.
		/// </summary>
		[IgnoreDataMember]
		public Boolean? Inactive
		{
		    get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
		}
		
		/// <summary>
		/// The column name iscreated is not in GetFields or GetAllFields, so none of the queries
		/// built here select it; XmlIgnore and IgnoreDataMember keep the property out of both XML
		/// and data contract output.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public Boolean? IsCreated
		{
		    get { return GetFieldValue<bool?>("iscreated"); }
            set { this["iscreated"] = value; }
		}
		
		/// <summary>
		/// The HasChanged properties return the base class's change-tracking answer for the named
		/// column. They carry XmlIgnore, so they are computed on demand and never written as XML.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectFieldIdHasChanged
		{
		    get { return HasChanged("businessobjectfieldid"); }
		}
		
		[XmlIgnore]
		public bool ReferenceBusinessObjectIdHasChanged
		{
		    get { return HasChanged("referencebusinessobjectid"); }
		}
		
		[XmlIgnore]
		public bool RelationshipNameHasChanged
		{
		    get { return HasChanged("relationshipname"); }
		}
		
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
		    get { return HasChanged("businessobjectid"); }
		}
		
		[XmlIgnore]
		public bool SystemCreatedHasChanged
		{
		    get { return HasChanged("systemcreated"); }
		}
		
		[XmlIgnore]
		public bool MultilookupDefaultHasChanged
		{
		    get { return HasChanged("multilookupdefault"); }
		}
		
		[XmlIgnore]
		public bool ProcessOrderHasChanged
		{
		    get { return HasChanged("processorder"); }
		}
		
		[XmlIgnore]
		public bool IsDBConstraintHasChanged
		{
		    get { return HasChanged("isdbconstraint"); }
		}
		
		[XmlIgnore]
		public bool CascadeDeleteHasChanged
		{
		    get { return HasChanged("cascadedelete"); }
		}
		
		[XmlIgnore]
		public bool CascadeAssignHasChanged
		{
		    get { return HasChanged("cascadeassign"); }
		}
		
		[XmlIgnore]
		public bool CascadeDataRestrictionHasChanged
		{
		    get { return HasChanged("cascadedatarestriction"); }
		}
		
		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
		    get { return HasChanged("canbecustomized"); }
		}
		
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
		    get { return HasChanged("originatingproductid"); }
		}
		
		[XmlIgnore]
		public bool IsMultiLookupHasChanged
		{
		    get { return HasChanged("ismultilookup"); }
		}
		
		[XmlIgnore]
		public bool VisibleHasChanged
		{
		    get { return HasChanged("visible"); }
		}
		
		[XmlIgnore]
		public bool RestrictionApplyOrderHasChanged
		{
		    get { return HasChanged("restrictionapplyorder"); }
		}
		
		[XmlIgnore]
		public bool ExcludeFromWorkflowHasChanged
		{
		    get { return HasChanged("excludefromworkflow"); }
		}
		
		[XmlIgnore]
		public bool IsParentalHasChanged
		{
		    get { return HasChanged("isparental"); }
		}
		
		[XmlIgnore]
		public bool ExcludeFromAdvanceSearchHasChanged
		{
		    get { return HasChanged("excludefromadvancesearch"); }
		}
		
		[XmlIgnore]
		public bool SetEmptyOnDeleteHasChanged
		{
		    get { return HasChanged("setemptyondelete"); }
		}
		
		[XmlIgnore]
		public bool DisplayNameHasChanged
		{
		    get { return HasChanged("displayname"); }
		}
		
		[XmlIgnore]
		public bool ApiRouteHasChanged
		{
		    get { return HasChanged("apiroute"); }
		}
		
		[XmlIgnore]
		public bool DefaultApiRouteHasChanged
		{
		    get { return HasChanged("defaultapiroute"); }
		}
		
		[XmlIgnore]
		public bool MultilookupDisplayOrderHasChanged
		{
		    get { return HasChanged("multilookupdisplayorder"); }
		}
		
		[XmlIgnore]
		public bool ShortRelationshipNameHasChanged
		{
		    get { return HasChanged("shortrelationshipname"); }
		}
		
		[XmlIgnore]
		public bool InactiveHasChanged
		{
		    get { return HasChanged("inactive"); }
		}
		
		[XmlIgnore]
		public bool IsCreatedHasChanged
		{
		    get { return HasChanged("iscreated"); }
		}
		
		/// <summary>
		/// The OldValue properties return the previous value the base class tracks for the column,
		/// typed like the matching property; identifiers go through GetPreviousGuidValue.
		/// </summary>
		[XmlIgnore]
		public Guid? BusinessObjectFieldIdOldValue
		{
            get { return GetPreviousGuidValue("businessobjectfieldid"); }
		}
		
		[XmlIgnore]
		public Guid? ReferenceBusinessObjectIdOldValue
		{
            get { return GetPreviousGuidValue("referencebusinessobjectid"); }
		}
		
		[XmlIgnore]
		public string RelationshipNameOldValue
		{
		    get { return GetPreviousFieldValue<string>("relationshipname"); }
		}
		
		[XmlIgnore]
		public Guid? BusinessObjectIdOldValue
		{
            get { return GetPreviousGuidValue("businessobjectid"); }
		}
		
		[XmlIgnore]
		public Boolean? SystemCreatedOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("systemcreated"); }
		}
		
		[XmlIgnore]
		public Boolean? MultilookupDefaultOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("multilookupdefault"); }
		}
		
		[XmlIgnore]
		public int? ProcessOrderOldValue
		{
		    get { return GetPreviousFieldValue<int?>("processorder"); }
		}
		
		[XmlIgnore]
		public Boolean? IsDBConstraintOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("isdbconstraint"); }
		}
		
		[XmlIgnore]
		public Boolean? CascadeDeleteOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("cascadedelete"); }
		}
		
		[XmlIgnore]
		public Boolean? CascadeAssignOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("cascadeassign"); }
		}
		
		[XmlIgnore]
		public Boolean? CascadeDataRestrictionOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("cascadedatarestriction"); }
		}
		
		[XmlIgnore]
		public Boolean? CanBeCustomizedOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
		}
		
		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
            get { return GetPreviousGuidValue("originatingproductid"); }
		}
		
		[XmlIgnore]
		public Boolean? IsMultiLookupOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("ismultilookup"); }
		}
		
		[XmlIgnore]
		public Boolean? VisibleOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("visible"); }
		}
		
		[XmlIgnore]
		public int? RestrictionApplyOrderOldValue
		{
		    get { return GetPreviousFieldValue<int?>("restrictionapplyorder"); }
		}
		
		[XmlIgnore]
		public Boolean? ExcludeFromWorkflowOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("excludefromworkflow"); }
		}
		
		[XmlIgnore]
		public Boolean? IsParentalOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("isparental"); }
		}
		
		[XmlIgnore]
		public Boolean? ExcludeFromAdvanceSearchOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("excludefromadvancesearch"); }
		}
		
		[XmlIgnore]
		public Boolean? SetEmptyOnDeleteOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("setemptyondelete"); }
		}
		
		[XmlIgnore]
		public String DisplayNameOldValue
		{
		    get { return GetPreviousFieldValue<string>("displayname"); }
		}
		
		[XmlIgnore]
		public String ApiRouteOldValue
		{
		    get { return GetPreviousFieldValue<string>("apiroute"); }
		}
		
		[XmlIgnore]
		public String DefaultApiRouteOldValue
		{
		    get { return GetPreviousFieldValue<string>("defaultapiroute"); }
		}
		
		[XmlIgnore]
		public int? MultilookupDisplayOrderOldValue
		{
		    get { return GetPreviousFieldValue<int?>("multilookupdisplayorder"); }
		}
		
		[XmlIgnore]
		public String ShortRelationshipNameOldValue
		{
		    get { return GetPreviousFieldValue<string>("shortrelationshipname"); }
		}
		
		[XmlIgnore]
		public Boolean? InactiveOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		
		[XmlIgnore]
		public Boolean? IsCreatedOldValue
		{
		    get { return GetPreviousFieldValue<bool?>("iscreated"); }
		}
		
        /// <summary>
        /// XmlSerializer and Json.NET call ShouldSerializeX to decide whether to write property X.
        /// Returning HasValue leaves unset nullable values out of the output. The string properties
        /// have no such method here.
        /// </summary>
        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return this.BusinessObjectFieldId.HasValue;
        }
		
        public bool ShouldSerializeReferenceBusinessObjectId()
        {
            return this.ReferenceBusinessObjectId.HasValue;
        }
		
        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId.HasValue;
        }
		
        public bool ShouldSerializeSystemCreated()
        {
            return this.SystemCreated.HasValue;
        }
		
        public bool ShouldSerializeMultilookupDefault()
        {
            return this.MultilookupDefault.HasValue;
        }
		
        public bool ShouldSerializeProcessOrder()
        {
            return this.ProcessOrder.HasValue;
        }
		
        public bool ShouldSerializeIsDBConstraint()
        {
            return this.IsDBConstraint.HasValue;
        }
		
        public bool ShouldSerializeCascadeDelete()
        {
            return this.CascadeDelete.HasValue;
        }
		
        public bool ShouldSerializeCascadeAssign()
        {
            return this.CascadeAssign.HasValue;
        }
		
        public bool ShouldSerializeCascadeDataRestriction()
        {
            return this.CascadeDataRestriction.HasValue;
        }
		
        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized.HasValue;
        }
		
        public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId.HasValue;
        }
		
        public bool ShouldSerializeIsMultiLookup()
        {
            return this.IsMultiLookup.HasValue;
        }
		
        public bool ShouldSerializeVisible()
        {
            return this.Visible.HasValue;
        }
		
        public bool ShouldSerializeRestrictionApplyOrder()
        {
            return this.RestrictionApplyOrder.HasValue;
        }
		
        public bool ShouldSerializeExcludeFromWorkflow()
        {
            return this.ExcludeFromWorkflow.HasValue;
        }
		
        public bool ShouldSerializeIsParental()
        {
            return this.IsParental.HasValue;
        }
		
        public bool ShouldSerializeExcludeFromAdvanceSearch()
        {
            return this.ExcludeFromAdvanceSearch.HasValue;
        }
		
        public bool ShouldSerializeSetEmptyOnDelete()
        {
            return this.SetEmptyOnDelete.HasValue;
        }
		
        public bool ShouldSerializeMultilookupDisplayOrder()
        {
            return this.MultilookupDisplayOrder.HasValue;
        }
		
        public bool ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }
		
        public bool ShouldSerializeIsCreated()
        {
            return this.IsCreated.HasValue;
        }
		#endregion
		#region reference and lookup name properties
		/// <summary>
		/// Display names for four reference columns, read and written through the base class's
		/// reference-name methods keyed by the identifier column. ValidateForCreate accepts these
		/// names when the matching identifier is missing.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String OriginatingProductIdName
		{
		    get { return GetReferenceFieldValueName("originatingproductid"); }
		    set { SetReferenceFieldValueName("originatingproductid", value); }
		}
		[XmlIgnore]
		[IgnoreDataMember]
		public String ReferenceBusinessObjectIdName
		{
		    get { return GetReferenceFieldValueName("referencebusinessobjectid"); }
		    set { SetReferenceFieldValueName("referencebusinessobjectid", value); }
		}
		[XmlIgnore]
		[IgnoreDataMember]
		public String BusinessObjectIdName
		{
		    get { return GetReferenceFieldValueName("businessobjectid"); }
		    set { SetReferenceFieldValueName("businessobjectid", value); }
		}
		[XmlIgnore]
		[IgnoreDataMember]
		public String BusinessObjectFieldIdName
		{
		    get { return GetReferenceFieldValueName("businessobjectfieldid"); }
		    set { SetReferenceFieldValueName("businessobjectfieldid", value); }
		}
		/// <summary>
		/// Change tracking for the reference names, kept apart from the tracking of the identifier
		/// columns themselves.
		/// </summary>
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
		    get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}
		[XmlIgnore]
		public bool ReferenceBusinessObjectIdNameHasChanged
		{
		    get { return HasReferenceFieldValueNameChanged("referencebusinessobjectid"); }
		}
		[XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
		    get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
		}
		[XmlIgnore]
		public bool BusinessObjectFieldIdNameHasChanged
		{
		    get { return HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
		}
		/// <summary>
		/// Previous reference names as tracked by the base class, keyed by the identifier column.
		/// </summary>
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
		    get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}
		[XmlIgnore]
		public string ReferenceBusinessObjectIdNameOldValue
		{
		    get { return GetPreviousReferenceFieldValueName("referencebusinessobjectid"); }
		}
		[XmlIgnore]
		public string BusinessObjectIdNameOldValue
		{
		    get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
		}
		[XmlIgnore]
		public string BusinessObjectFieldIdNameOldValue
		{
		    get { return GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
		}
		#endregion
		
        /// <summary>
        /// Builds a single-row lookup from the base columns, an And filter and a primary-key
        /// condition. With includeFormattedData it also selects the full column list and the joined
        /// display names; otherwise no audit columns or names come back.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var q = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (includeFormattedData)
            {
                // Adds the GetAllFields columns, which include the audit columns that the base
                // list lacks.
                q.AddThisTableFields(GetAllFields());
                // Each DataField reads a column from a joined alias and returns it under a name
                // ending in _cwname. The alias in the second argument must match the last argument
                // of a relationship added below. For example, fullname from systemusercreatedby,
                // which is the systemuser row joined on createdby, comes back as createdby_cwname.
                q.Fields.Add(new DataField("fullname", "systemusercreatedby","createdby_cwname"));
				q.Fields.Add(new DataField("fullname", "systemusermodifiedby","modifiedby_cwname"));
				q.Fields.Add(new DataField("name", "productoriginatingproductid","originatingproductid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid","referencebusinessobjectid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid","businessobjectid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid","businessobjectfieldid_cwname"));
                // Left joins keep the relationship row when a referenced row is missing or the
                // column is null; the matching name then has no value. businessobject is joined
                // twice under different aliases because both businessobjectid and
                // referencebusinessobjectid point at it.
                q.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				q.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				q.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				q.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
            }

            // Because the condition is on the primary key, the query matches at most one row.
            q.AddThisTableCondition(DatabasePrimaryKeyName,
                ConditionOperatorType.Equal,
                id);

            return q;
        }
        
        /// <summary>
        /// Query over the base columns with no condition, join, order or paging; unlike the request
        /// overload, it does not exclude inactive rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var q =  new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            return q;
        }

        /// <summary>
        /// Builds the list query for a request in a fixed order: the inactive filter, optional name
        /// joins, the default order, paging, the caller's sort replacing the default, the
        /// primary-key tie-breaker, and then the search and parent filters.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var q =  new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // Always excludes inactive rows; a request cannot ask for them through this query.
            q.AddThisTableCondition("inactive",ConditionOperatorType.Equal, false);

            // GetValueOrDefault treats a null IncludeFormattedData as false. The full columns are
            // already selected above, so only the name fields and joins are added here.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                q.Fields.Add(new DataField("fullname", "systemusercreatedby","createdby_cwname"));
				q.Fields.Add(new DataField("fullname", "systemusermodifiedby","modifiedby_cwname"));
				q.Fields.Add(new DataField("name", "productoriginatingproductid","originatingproductid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid","referencebusinessobjectid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid","businessobjectid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid","businessobjectfieldid_cwname"));
                q.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				q.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				q.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				q.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
            }

            // Default order: relationship name, ascending.
            q.AddThisTableOrder("relationshipname", SortOrder.Ascending);
            // PageNumber and RecordsPerPage are read through .Value, so both must be set whenever
            // UsePaging is true.
            if (request.UsePaging)
            {
                q.PageNumber = request.PageNumber.Value;
                q.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the default name order completely; a null or empty list
            // keeps the default.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                q.Orders.Clear();
                q.Orders.AddRange(request.SortOptions);
            }

            // Added after any caller sort, so it is always the last key and breaks ties by primary
            // key, which keeps row order and page boundaries the same across calls on unchanged
            // data. For example, SortOptions of displayname descending gives displayname
            // descending, then businessobjectrelationshipid ascending.
            q.AddThisTableOrder(q.PrimaryKeyName,SortOrder.Ascending);

            // SearchBy goes into a nested Or group under the top-level And filter and is matched
            // against RelationshipName with Like.
            if (request.SearchBy.IsNotEmpty())
            {
                q.Filter.AddFilter(LogicalOperator.Or).AddCondition(q.TableAlias, "RelationshipName",
                    ConditionOperatorType.Like, request.SearchBy);
            }
            // A caller-named parent column takes precedence over the default. If a name is given
            // without a ParentId, no parent filter is added at all.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    // The field name goes into the query as a column name rather than as a value,
                    // so it is checked as a database object name first; an invalid name throws.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    q.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else
            {
                // Without a field name, ParentId filters on BusinessObjectId, which lists the
                // relationships of one business object.
                if (request.ParentId.HasValue)
                {
                    q.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);

                }
            }
            return q;
        }

        /// <summary>
        /// Throws when a string exceeds its column limit: RelationshipName 128, DisplayName,
        /// ApiRoute and DefaultApiRoute 450, ShortRelationshipName 64. ValidateForUpdate calls it.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(RelationshipName, "RelationshipName", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(DisplayName, "DisplayName", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(ApiRoute, "ApiRoute", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(DefaultApiRoute, "DefaultApiRoute", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(ShortRelationshipName, "ShortRelationshipName", "Validation", 64);
        }

        /// <summary>
        /// Data contract deserialization builds the object without running its constructor, so the
        /// table and key names the constructor would pass to BusinessData are set here before
        /// members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        internal string ReferenceBusinessObjectPrimaryKeyName { get; set; }
        /// <summary>
        /// After the base checks, each reference must be given either as an identifier or as a
        /// name. A null identifier counts as empty because GetValueOrDefault returns Guid.Empty.
        /// For example, a missing ReferenceBusinessObjectId with an empty
        /// ReferenceBusinessObjectIdName throws, while a name alone passes.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            if (ReferenceBusinessObjectId.GetValueOrDefault() == Guid.Empty)
            {
                ParameterHandler.ThrowIfEmpty(ReferenceBusinessObjectIdName,"ReferenceBusinessObjectName","Validation");
			}

            // Without a field identifier, both the field name and the business object name must be
            // present. BusinessObjectId is not checked when the field identifier is set.
            if (BusinessObjectFieldId.GetValueOrDefault() == Guid.Empty)
            {
                ParameterHandler.ThrowIfEmpty(BusinessObjectFieldIdName,"BusinessObjectFieldName","Validation");
                ParameterHandler.ThrowIfEmpty(BusinessObjectIdName,"BusinessObjectName","Validation");
			}
        }

        /// <summary>
        /// Runs the base checks first, then the string-length limits.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ValidateMaxLength();
        }

        /// <summary>
        /// Returns false for businessobjectid, businessobjectfieldid and systemcreated regardless
        /// of case, so "BusinessObjectId" is refused too; every other column is left to the base
        /// rule.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            if (new string[] { "businessobjectid", "businessobjectfieldid", "systemcreated" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            return base.IsValidForUpdate(field);
        }
    }
}
