/*
 * Change-tracked record for one securityprofileprivilege row, holding its values in the base
 * BusinessData store under lowercase column names rather than in fields. Each typed property reads
 * and writes that store. Companion properties report whether a value changed and what it was
 * before, for both the raw ids and their display names. The query builders produce a by-id query,
 * a bare list query and a request-driven list query over the same column lists as
 * SecurityProfilePrivilege, whose ToBusinessData fills instances of this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class SecurityProfilePrivilegeRecord : BusinessData
    {
        public const string DatabaseTableName = "securityprofileprivilege";
        public const string DatabasePrimaryKeyName = "securityprofileprivilegeid";

        /// <summary>
        /// Short column list, the base for the by-id and bare list queries.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { DatabasePrimaryKeyName, 
            "inactive", 
            "originatingproductid", 
            "privilegeid", 
            "securityprofileid" };
        }
        /// <summary>
        /// Long list with audit, import sequence and legacyid columns, used for formatted by-id
        /// reads and request-driven lists.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { 
            "createdby", 
            "createdon", 
            "importcreatesequence", 
            "importupdatesequence", 
            "inactive", 
            "legacyid", 
            "modifiedby", 
            "modifiedon", 
            "originatingproductid", 
            "privilegeid", 
            "securityprofileid",DatabasePrimaryKeyName };
        }

        public SecurityProfilePrivilegeRecord() : base("securityprofileprivilege", "securityprofileprivilegeid") { }

        /// <summary>
        /// The value lives in the base store under "securityprofileid", so the property itself is
        /// kept out of data contracts. Reads go through GetGuidValue and writes through the
        /// indexer, the same indexer SecurityProfilePrivilege.ToBusinessData fills.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> SecurityProfileId 
        { 
			get
			{
				return GetGuidValue("securityprofileid");
			}
			set
			{
				this["securityprofileid"] = value;
			}
		}

        [IgnoreDataMember]
        public Nullable<Guid> PrivilegeId 
        { 
			get
			{
				return GetGuidValue("privilegeid");
			}
			set
			{
				this["privilegeid"] = value;
			}
		}
        [IgnoreDataMember]
        public Nullable<Guid> OriginatingProductId 
        { 
			get
			{
				return GetGuidValue("originatingproductid");
			}
			set
			{
				this["originatingproductid"] = value;
			}
		}
        /// <summary>
        /// Read through the generic GetFieldValue, since inactive is the one non-Guid column here.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> Inactive 
        { 
			get
			{
				return this.GetFieldValue<Nullable<bool>>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}

        /// <summary>
        /// Reports HasChanged for the stored securityprofileid. XmlIgnore keeps these derived flags
        /// out of XML output.
        /// </summary>
        [XmlIgnore]
        public bool SecurityProfileIdHasChanged
        {
            get { return this.HasChanged("securityprofileid"); }
        }
        [XmlIgnore]
        public bool PrivilegeIdHasChanged
        {
            get { return this.HasChanged("privilegeid"); }
        }
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return this.HasChanged("originatingproductid"); }
        }
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        /// <summary>
        /// Previous value of each column as the base store kept it, for comparison with the current
        /// one.
        /// </summary>
        [XmlIgnore]
        public Nullable<Guid> SecurityProfileIdOldValue
        {
            get { return this.GetPreviousGuidValue("securityprofileid"); }
        }
        [XmlIgnore]
        public Nullable<Guid> PrivilegeIdOldValue
        {
            get { return this.GetPreviousGuidValue("privilegeid"); }
        }
        [XmlIgnore]
        public Nullable<Guid> OriginatingProductIdOldValue
        {
            get { return this.GetPreviousGuidValue("originatingproductid"); }
        }
        [XmlIgnore]
        public Nullable<bool> InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("inactive"); }
        }
        /// <summary>
        /// Json.NET and XmlSerializer skip each property while its value is null. These hooks
        /// matter because the data-contract path is closed off by IgnoreDataMember.
        /// </summary>
        public bool ShouldSerializeSecurityProfileId()
        {
            return SecurityProfileId!= null;
        }
        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId!= null;
        }
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId!= null;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive!= null;
        }
        /// <summary>
        /// Display name kept by the base next to the privilegeid reference and reached through the
        /// reference-name helpers. XmlIgnore and IgnoreDataMember keep it out of XML and
        /// data-contract output.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string PrivilegeIdName
        {
            get 
            { 
                return this.GetReferenceFieldValueName("privilegeid");
            }
            set
            {
                this.SetReferenceFieldValueName("privilegeid", value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string SecurityProfileIdName
        {
            get 
            { 
                return this.GetReferenceFieldValueName("securityprofileid");
            }
            set
            {
                this.SetReferenceFieldValueName("securityprofileid", value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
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
        /// Change flags and previous values for the display names come from separate base helpers,
        /// so a caller can check a name change apart from an id change.
        /// </summary>
        [XmlIgnore]
        public bool PrivilegeIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("privilegeid"); }
        }
        [XmlIgnore]
        public bool SecurityProfileIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("securityprofileid"); }
        }
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }
        [XmlIgnore]
        public string PrivilegeIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("privilegeid"); }
        }
        [XmlIgnore]
        public string SecurityProfileIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("securityprofileid"); }
        }
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        /// <summary>
        /// With includeFormattedData false it reads the short column list. With true it adds the
        /// long list and left-joins privilege, profile, product and both user tables for *_cwname
        /// display columns. There is no import mode here, so the user joins are always present when
        /// formatting. The key condition is added last in either case.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id,bool includeFormattedData)
        {
            var retrieveQuery = new DataQuery(DatabaseTableName, GetFields());
            retrieveQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            retrieveQuery.Filter = new DataFilter(LogicalOperator.And);
            if(includeFormattedData)
            {
                // Adds the long list on top of the short one; the key and the four shared columns
                // appear in both lists.
                retrieveQuery.AddThisTableFields(GetAllFields());
                retrieveQuery.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                retrieveQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                retrieveQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                retrieveQuery.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                retrieveQuery.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                retrieveQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }

            retrieveQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return retrieveQuery;
        }
        /// <summary>
        /// Bare list query over the short columns, with an empty AND filter, no order and no
        /// paging.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var retrieveQuery = new DataQuery(DatabaseTableName, GetFields());
            retrieveQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            retrieveQuery.Filter = new DataFilter(LogicalOperator.And);
            return retrieveQuery;
        }
        /// <summary>
        /// Request-driven list. It always keeps only rows whose inactive column equals false, and
        /// no argument turns this off. Formatted joins, paging and sorting then follow the same
        /// steps as the metadata class's query, with the user joins always included.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
        {
            var retrieveQuery = new DataQuery(DatabaseTableName, GetAllFields());
            retrieveQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            retrieveQuery.Filter = new DataFilter(LogicalOperator.And);
            retrieveQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            if (request.IncludeFormattedData == true)
            {
                retrieveQuery.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                retrieveQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                retrieveQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                retrieveQuery.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                retrieveQuery.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                retrieveQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }
            if (request.UsePaging)
            {
                retrieveQuery.PageNumber = (int)request.PageNumber;
                retrieveQuery.RecordsPerPage = (int)request.RecordsPerPage;
            }
            // Request sort options replace earlier orders. Key ascending is appended last, so with
            // no request sort the key is the only order.
            if(request.SortOptions != null && request.SortOptions.Count>0)
            {
                retrieveQuery.Orders.Clear();
                retrieveQuery.Orders.AddRange(request.SortOptions);
            }
            retrieveQuery.AddThisTableOrder(retrieveQuery.PrimaryKeyName, SortOrder.Ascending);

            return retrieveQuery;
        }
        /// <summary>
        /// Data-contract deserialization skips the constructor, so the table and key names it
        /// passes to the base are set here.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

    }
}
