/*
 * Maps one row of the businessobjectprivilege table, which links a security profile to a business
 * object and holds five integer privilege levels for view, create, edit, delete and share. Every
 * column is read and written by its lower-case name through the BusinessData base. Each column
 * gets a typed accessor, a has-changed check and a previous-value accessor, all backed by base
 * helpers. Three builders turn the record's table identity into DataQuery objects: one by primary
 * key, one bare, and one driven by a RetrieveMultipleRequest that adds filters, joins, ordering
 * and paging. The custom section converts the stored integers to BusinessObjectPrivilegeType and
 * derives yes/no answers from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// No member here carries DataMember, so what a data contract serializer writes comes from the
	/// BusinessData base. OnDeserializing below restores the table identity that the constructor
	/// would otherwise set.
	/// </summary>
	[DataContract()]
	[Serializable()]
	public class BusinessObjectPrivilegeRecord: BusinessData
	{
		
		/// <summary>
		/// Table and key names are passed to the base constructor, used by every query builder
		/// below and set again in OnDeserializing, so all of them stay in step.
		/// </summary>
		public const string DatabaseTableName = "businessobjectprivilege";
		public const string DatabasePrimaryKeyName = "businessobjectprivilegeid";
		
		/// <summary>
		/// Core column set of ten: the key, the two Guid references, the five privilege levels,
		/// inactive and originating product. RetriveByIdQuery and RetriveMultipleQuery start from
		/// it, and it leaves out the audit and import columns.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]
				{
					DatabasePrimaryKeyName,
					"businessobjectid",
					"createprivilegeid",
					"deleteprivilegeid",
					"editprivilegeid",
					"inactive",
					"originatingproductid",
					"securityprofileid",
					"shareprivilegeid",
					"viewprivilegeid" };
		}
		
		/// <summary>
		/// Full column set of seventeen: the core set plus createdby, createdon, modifiedby,
		/// modifiedon, the two import sequences and legacyid. RetrieveMultipleQuery always starts
		/// from it, while RetriveByIdQuery adds it only when formatted data is asked for.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]
				{
					"businessobjectid",
					DatabasePrimaryKeyName,
					"createdby",
					"createdon",
					"createprivilegeid",
					"deleteprivilegeid",
					"editprivilegeid",
					"importcreatesequence",
					"importupdatesequence",
					"inactive",
					"legacyid",
					"modifiedby",
					"modifiedon",
					"originatingproductid",
					"securityprofileid",
					"shareprivilegeid",
					"viewprivilegeid" };
		}
		
		/// <summary>
		/// The table and key names handed to BusinessData here are what the named-column accessors
		/// and query builders rely on.
		/// </summary>
		public BusinessObjectPrivilegeRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		
		/// <summary>
		/// Each typed accessor writes through the base indexer and reads with GetGuidValue or
		/// GetFieldValue under the same column key, so the key string must match the entries in
		/// GetFields and GetAllFields.
		/// </summary>
		[IgnoreDataMember()]
		public Guid? SecurityProfileId
		{
			get
			{
				return this.GetGuidValue("securityprofileid");
			}
			set
			{
				this["securityprofileid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public Guid? BusinessObjectId
		{
			get
			{
				return this.GetGuidValue("businessobjectid");
			}
			set
			{
				this["businessobjectid"] = value;
			}
		}
		
		/// <summary>
		/// Privilege levels are stored as plain nullable ints; the enum view of them, with its
		/// Unknown fallback, is in the custom section below.
		/// </summary>
		[IgnoreDataMember()]
		public int? ViewPrivilegeId
		{
			get
			{
				return this.GetFieldValue<int?>("viewprivilegeid");
			}
			set
			{
				this["viewprivilegeid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public int? CreatePrivilegeId
		{
			get
			{
				return this.GetFieldValue<int?>("createprivilegeid");
			}
			set
			{
				this["createprivilegeid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public int? EditPrivilegeId
		{
			get
			{
				return this.GetFieldValue<int?>("editprivilegeid");
			}
			set
			{
				this["editprivilegeid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public int? DeletePrivilegeId
		{
			get
			{
				return this.GetFieldValue<int?>("deleteprivilegeid");
			}
			set
			{
				this["deleteprivilegeid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public int? SharePrivilegeId
		{
			get
			{
				return this.GetFieldValue<int?>("shareprivilegeid");
			}
			set
			{
				this["shareprivilegeid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public Guid? OriginatingProductId
		{
			get
			{
				return this.GetGuidValue("originatingproductid");
			}
			set
			{
				this["originatingproductid"] = value;
			}
		}
		
		[IgnoreDataMember()]
		public bool? Inactive
		{
			get
			{
				return this.GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}
		
		/// <summary>
		/// Change checks pass the column key to HasChanged, and XmlIgnore keeps them out of XML
		/// output.
		/// </summary>
		[XmlIgnore()]
		public bool SecurityProfileIdHasChanged
		{
			get
			{
				return this.HasChanged("securityprofileid");
			}
		}
		
		[XmlIgnore()]
		public bool BusinessObjectIdHasChanged
		{
			get
			{
				return this.HasChanged("businessobjectid");
			}
		}
		
		[XmlIgnore()]
		public bool ViewPrivilegeIdHasChanged
		{
			get
			{
				return this.HasChanged("viewprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public bool CreatePrivilegeIdHasChanged
		{
			get
			{
				return this.HasChanged("createprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public bool EditPrivilegeIdHasChanged
		{
			get
			{
				return this.HasChanged("editprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public bool DeletePrivilegeIdHasChanged
		{
			get
			{
				return this.HasChanged("deleteprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public bool SharePrivilegeIdHasChanged
		{
			get
			{
				return this.HasChanged("shareprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public bool OriginatingProductIdHasChanged
		{
			get
			{
				return this.HasChanged("originatingproductid");
			}
		}
		
		[XmlIgnore()]
		public bool InactiveHasChanged
		{
			get
			{
				return this.HasChanged("inactive");
			}
		}
		
		/// <summary>
		/// Previous-value accessors use the same column keys with GetPreviousGuidValue or
		/// GetPreviousFieldValue, matching the type of the current-value accessor.
		/// </summary>
		[XmlIgnore()]
		public Guid? SecurityProfileIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("securityprofileid");
			}
		}
		
		[XmlIgnore()]
		public Guid? BusinessObjectIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("businessobjectid");
			}
		}
		
		[XmlIgnore()]
		public int? ViewPrivilegeIdOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<int?>("viewprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public int? CreatePrivilegeIdOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<int?>("createprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public int? EditPrivilegeIdOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<int?>("editprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public int? DeletePrivilegeIdOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<int?>("deleteprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public int? SharePrivilegeIdOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<int?>("shareprivilegeid");
			}
		}
		
		[XmlIgnore()]
		public Guid? OriginatingProductIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("originatingproductid");
			}
		}
		
		[XmlIgnore()]
		public bool? InactiveOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>("inactive");
			}
		}
		

		/// <summary>
		/// XmlSerializer calls a ShouldSerialize method named after a property to decide whether to
		/// write it. Each column below is therefore written to XML only when it holds a value; for
		/// example, a record whose ViewPrivilegeId is null produces no ViewPrivilegeId element.
		/// </summary>
		public bool ShouldSerializeSecurityProfileId()
		{
			return this.SecurityProfileId.HasValue;
		}
		
		public bool ShouldSerializeBusinessObjectId()
		{
			return this.BusinessObjectId.HasValue;
		}
		
		public bool ShouldSerializeViewPrivilegeId()
		{
			return this.ViewPrivilegeId.HasValue;
		}
		
		public bool ShouldSerializeCreatePrivilegeId()
		{
			return this.CreatePrivilegeId.HasValue;
		}
		
		public bool ShouldSerializeEditPrivilegeId()
		{
			return this.EditPrivilegeId.HasValue;
		}
		
		public bool ShouldSerializeDeletePrivilegeId()
		{
			return this.DeletePrivilegeId.HasValue;
		}
		
		public bool ShouldSerializeSharePrivilegeId()
		{
			return this.SharePrivilegeId.HasValue;
		}
		
		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId.HasValue;
		}
		
		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}
		
		// Reference Field Properties 
		
		[XmlIgnore()]
		[IgnoreDataMember()]
		public string SecurityProfileIdName
		{
			// The display name of the referenced security profile is read and set through the base
			// reference-field helpers keyed by the Guid column, apart from the Guid itself. It is
			// excluded from both XML and data contract output, as are the other two names below.
			get
			{
				return this.GetReferenceFieldValueName("securityprofileid");
			}
			set
			{
				this.SetReferenceFieldValueName("securityprofileid", value);
			}
		}
		
		[XmlIgnore()]
		[IgnoreDataMember()]
		public string BusinessObjectIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("businessobjectid");
			}
			set
			{
				this.SetReferenceFieldValueName("businessobjectid", value);
			}
		}
		
		[XmlIgnore()]
		[IgnoreDataMember()]
		public string OriginatingProductIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("originatingproductid");
			}
			set
			{
				this.SetReferenceFieldValueName("originatingproductid", value);
			}
		}
		
		/// <summary>
		/// Changes to display names are checked with HasReferenceFieldValueNameChanged, a separate
		/// helper from the one used for the Guid columns above.
		/// </summary>
		[XmlIgnore()]
		public bool SecurityProfileIdNameHasChanged
		{
			get
			{
				return this.HasReferenceFieldValueNameChanged("securityprofileid");
			}
		}
		
		[XmlIgnore()]
		public bool BusinessObjectIdNameHasChanged
		{
			get
			{
				return this.HasReferenceFieldValueNameChanged("businessobjectid");
			}
		}
		
		[XmlIgnore()]
		public bool OriginatingProductIdNameHasChanged
		{
			get
			{
				return this.HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}
		
		/// <summary>
		/// The old display names come from GetPreviousReferenceFieldValueName, keyed by the same
		/// Guid column.
		/// </summary>
		[XmlIgnore()]
		public string SecurityProfileIdNameOldValue
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("securityprofileid");
			}
		}
		
		[XmlIgnore()]
		public string BusinessObjectIdNameOldValue
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("businessobjectid");
			}
		}
		
		[XmlIgnore()]
		public string OriginatingProductIdNameOldValue
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}
		

		/// <summary>
		/// Filters on the key equal to id in both cases. With includeFormattedData it also adds the
		/// full column set and five display columns aliased with a _cwname suffix, each read from a
		/// left-joined table. The left joins keep the row when a reference such as modifiedby is
		/// null, and that display column then comes back empty.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetFields());
			q.PrimaryKeyName = DatabasePrimaryKeyName;
			q.Filter = new DataFilter(LogicalOperator.And);
			if (includeFormattedData)
			{
				q.AddThisTableFields(this.GetAllFields());
				// Each DataField names the source column, the join alias defined below and the
				// output alias. For example, fullname from the join aliased systemusercreatedby is
				// returned as createdby_cwname.
				q.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				q.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				q.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				q.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				// systemuser is joined twice under distinct aliases, once through createdby and
				// once through modifiedby, so the two names do not collide.
				q.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				q.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				q.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				q.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
			}
			q.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return q;
		}
		
		/// <summary>
		/// Bare query over the core columns with an empty AND filter and no conditions, ordering or
		/// paging; callers add their own.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetFields());
			q.PrimaryKeyName = DatabasePrimaryKeyName;
			q.Filter = new DataFilter(LogicalOperator.And);
			return q;
		}
		/// <summary>
		/// Builds the list query for a request: full columns, active rows only, optional display
		/// joins, default ordering, optional paging and an optional parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetAllFields());
			q.PrimaryKeyName = DatabasePrimaryKeyName;
			q.Filter = new DataFilter(LogicalOperator.And);			
			// Inactive rows are always excluded here, unlike RetriveByIdQuery, which adds no
			// inactive condition.
			q.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			// These are the same five display columns and left joins as in RetriveByIdQuery, so
			// both builders return the same _cwname aliases.
			if (request.IncludeFormattedData == true)
			{
				q.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				q.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				q.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				q.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				q.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				q.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				q.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				q.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
				q.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				q.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
			}
			// The default order is securityprofileid ascending, and it is dropped when the request
			// supplies sort options.
			q.AddThisTableOrder("securityprofileid", LorvoVia.Foundation.Enums.SortOrder.Ascending);
			if (request.UsePaging == true)
			{
				q.PageNumber = request.PageNumber.Value;
				q.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// Caller sort options replace the default order rather than being added after it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				q.Orders.Clear();
				q.Orders.AddRange(request.SortOptions);
			}
			// The key is appended last whatever the earlier ordering, as a tie-breaker that gives
			// rows with equal sort values a fixed order across pages. For example, two rows with
			// the same securityprofileid are ordered by businessobjectprivilegeid.
			q.AddThisTableOrder(q.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
			// With no parent field name, a parent id filters on businessobjectid. With a name,
			// that caller-supplied column is first passed to ThrowIfInvalidDatabaseObjectName and
			// only then used in the condition. Without a ParentId, neither branch adds a
			// condition.
			if (!LorvoVia.Foundation.Extensions.StringExtension.IsNotEmpty(request.ParentIdFieldName))
			{
				if (request.ParentId.HasValue)
				{
					q.AddThisTableCondition("businessobjectid", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else if (request.ParentId.HasValue)
			{
				LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
				q.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
			return q;
		}
		
		/// <summary>
		/// Data contract deserialization does not run the constructor, so the table and key names
		/// the base constructor would receive are set here before members are read.
		/// </summary>
		[OnDeserializing()]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#region Custom Code
        #region Public Properties
        /// <summary>
        /// Plain flag, apart from the base change tracking; nothing in this class sets or reads it.
        /// </summary>
        [IgnoreDataMember]
        public bool Changed { get; set; }

        /// <summary>
        /// Enum view of CreatePrivilegeId: a null id reads as Unknown, and any other int is cast as
        /// it stands. Setting Unknown is ignored, so this property cannot clear the id. For
        /// example, with CreatePrivilegeId null, CreatePrivilege reads Unknown, and assigning
        /// Unknown afterwards still leaves the id null; assign CreatePrivilegeId = null to clear
        /// it.
        /// </summary>
        [IgnoreDataMember]
        public BusinessObjectPrivilegeType CreatePrivilege
        {
            get
            {
                if (CreatePrivilegeId.HasValue)
                {
                    return (BusinessObjectPrivilegeType)CreatePrivilegeId.Value;
                }
                return BusinessObjectPrivilegeType.Unknown;
            }
            set
            {
                if (value != BusinessObjectPrivilegeType.Unknown)
                {
                    this.CreatePrivilegeId = (int)value;
                }
            }
        }

        /// <summary>
        /// Same mapping as CreatePrivilege, over DeletePrivilegeId, including ignored Unknown
        /// assignments.
        /// </summary>
        [IgnoreDataMember]
        public BusinessObjectPrivilegeType DeletePrivilege
        {
            get
            {
                if (DeletePrivilegeId.HasValue)
                {
                    return (BusinessObjectPrivilegeType)DeletePrivilegeId.Value;
                }
                return BusinessObjectPrivilegeType.Unknown;
            }
            set
            {
                if (value != BusinessObjectPrivilegeType.Unknown)
                {
                    this.DeletePrivilegeId = (int)value;
                }
            }
        }

        /// <summary>
        /// Same mapping as CreatePrivilege, over EditPrivilegeId.
        /// </summary>
        [IgnoreDataMember]
        public BusinessObjectPrivilegeType EditPrivilege
        {
            get
            {
                if (EditPrivilegeId.HasValue)
                {
                    return (BusinessObjectPrivilegeType)EditPrivilegeId.Value;
                }
                return BusinessObjectPrivilegeType.Unknown;
            }
            set
            {
                if (value != BusinessObjectPrivilegeType.Unknown)
                {
                    this.EditPrivilegeId = (int)value;
                }
            }
        }

        /// <summary>
        /// Same mapping as CreatePrivilege, over ViewPrivilegeId.
        /// </summary>
        [IgnoreDataMember]
        public BusinessObjectPrivilegeType ViewPrivilege
        {
            get
            {
                if (ViewPrivilegeId.HasValue)
                {
                    return (BusinessObjectPrivilegeType)ViewPrivilegeId.Value;
                }
                return BusinessObjectPrivilegeType.Unknown;
            }
            set
            {
                if (value != BusinessObjectPrivilegeType.Unknown)
                {
                    this.ViewPrivilegeId = (int)value;
                }
            }
        }

        /// <summary>
        /// Same mapping as CreatePrivilege, over SharePrivilegeId.
        /// </summary>
        [IgnoreDataMember]
        public BusinessObjectPrivilegeType SharePrivilege
        {
            get
            {
                if (SharePrivilegeId.HasValue)
                {
                    return (BusinessObjectPrivilegeType)SharePrivilegeId.Value;
                }
                return BusinessObjectPrivilegeType.Unknown;
            }
            set
            {
                if (value != BusinessObjectPrivilegeType.Unknown)
                {
                    this.SharePrivilegeId = (int)value;
                }
            }
        }

        #region Business Unit Privileges
        /// <summary>
        /// True when the view level is one of the three levels HasBusinessUnitPrivilege accepts;
        /// the other four properties apply the same test to their own level.
        /// </summary>
        [IgnoreDataMember]
        public bool HasBusinessUnitViewPrivilege
        {
            get
            {
                return HasBusinessUnitPrivilege(this.ViewPrivilege);
            }
        }

        [IgnoreDataMember]
        public bool HasBusinessUnitEditPrivilege
        {
            get
            {
                return HasBusinessUnitPrivilege(this.EditPrivilege);
            }
        }

        [IgnoreDataMember]
        public bool HasBusinessUnitDeletePrivilege
        {
            get
            {
                return HasBusinessUnitPrivilege(this.DeletePrivilege);
            }
        }

        [IgnoreDataMember]
        public bool HasBusinessUnitSharePrivilege
        {
            get
            {
                return HasBusinessUnitPrivilege(this.SharePrivilege);
            }
        }

        [IgnoreDataMember]
        public bool HasBusinessUnitCreatePrivilege
        {
            get
            {
                return HasBusinessUnitPrivilege(this.CreatePrivilege);
            }
        }
        #endregion

        /// <summary>
        /// True when any one of the five levels is AllRecords. A record with none of the ids set
        /// gives false, because each level then reads as Unknown.
        /// </summary>
        [IgnoreDataMember]
        public bool HasAnyAllRecordsPrivilege
        {
            get
            {
                return
                    this.ViewPrivilege == BusinessObjectPrivilegeType.AllRecords ||
                    this.EditPrivilege == BusinessObjectPrivilegeType.AllRecords ||
                    this.DeletePrivilege == BusinessObjectPrivilegeType.AllRecords ||
                    this.CreatePrivilege == BusinessObjectPrivilegeType.AllRecords ||
                    this.SharePrivilege == BusinessObjectPrivilegeType.AllRecords;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lifted int? comparisons treat null as not greater than zero, so the result is true only
        /// when at least one of the five ids is positive. For example, all ids null, or view 0 with
        /// the rest null, gives false.
        /// </summary>
        public bool IsValidPrivilege()
        {
            return this.ViewPrivilegeId > 0 ||
                   this.CreatePrivilegeId > 0 ||
                   this.EditPrivilegeId > 0 ||
                   this.DeletePrivilegeId > 0 ||
                   this.SharePrivilegeId > 0;
        }

        /// <summary>
        /// Requires AllRecords for view, edit, delete and create, and counts share only when
        /// sharingEnabled is true. For example, with those four at AllRecords and share Unknown,
        /// the result is true with sharing off and false with it on.
        /// </summary>
        public bool HasFullPrivilege(bool sharingEnabled)
        {
            bool fullPrivilege = this.ViewPrivilege == BusinessObjectPrivilegeType.AllRecords &&
                this.EditPrivilege == BusinessObjectPrivilegeType.AllRecords &&
                this.DeletePrivilege == BusinessObjectPrivilegeType.AllRecords &&
                this.CreatePrivilege == BusinessObjectPrivilegeType.AllRecords &&
                (!sharingEnabled || this.SharePrivilege == BusinessObjectPrivilegeType.AllRecords);

            return fullPrivilege;

        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Accepts AllRecords, OwnBusinessUnitRecords and OwnAndChildBusinessUnitRecords; any other
        /// level, Unknown included, gives false.
        /// </summary>
        private bool HasBusinessUnitPrivilege(BusinessObjectPrivilegeType prv)
        {
            return prv == BusinessObjectPrivilegeType.AllRecords || prv == BusinessObjectPrivilegeType.OwnBusinessUnitRecords || prv == BusinessObjectPrivilegeType.OwnAndChildBusinessUnitRecords;
        }

        #endregion

        #endregion
	}
}
