/*
 * Defines two data entities for the tenantportalsetup and producttypetimelineconfiguration tables,
 * several plain request classes, and static catalogs of column names. Each entity derives from
 * BusinessData and keeps its values in the base indexer, keyed by lowercase column names. The
 * typed properties, change flags, old-value readers and query builders all reuse those same key
 * strings. A caller builds an entity, or gets one by deserialization, where OnDeserializing
 * restores the table and key names. It then sets fields and runs ValidateForCreate or the
 * IsValidForUpdate checks. For reads, the Retrive/Retrieve methods produce DataQuery objects with
 * optional left joins that pull in display names.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using System.Linq;
using TorroVo.Sdk;
namespace TorroVo.Sdk.TenantConfig.Entities
{
    #region Entity
    [Serializable]
    [DataContract]
    public class TenantPortalSetup : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor and used as the root table of every query below. The same
        /// literal also appears in OnDeserializing and in TenantPortalSetupProperties, so a rename
        /// has to change all three.
        /// </summary>
        public const string DatabaseTableName = "tenantportalsetup";
        public const string DatabasePrimaryKeyName = "tenantportalsetupid";

        /// <summary>
        /// Holds the key plus the ten business columns, with the key first. It has no audit columns
        /// (createdby, createdon, modifiedby, modifiedon). It is the base column list for
        /// RetriveByIdQuery and for the parameterless RetriveMultipleQuery.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName, 
                "awsloadbalancerid", 
                "inactive", 
                "isdnscreated", 
                "listnerrulearn", 
                "portalname", 
                "portaltypeid", 
                "portalurl",
                "portaluserid",
                "productversion", 
                "tenantid", 
            };
        }

        /// <summary>
        /// Holds the same business columns plus the four audit columns, with the key last.
        /// RetrieveMultipleQuery(request) starts from this list, and RetriveByIdQuery adds it when
        /// formatted data is requested.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "awsloadbalancerid", 
                "createdby", 
                "createdon", 
                "inactive", 
                "isdnscreated", 
                "listnerrulearn", 
                "modifiedby", 
                "modifiedon", 
                "portalname", 
                "portaltypeid", 
                "portalurl", 
                "portaluserid",
                "productversion", 
                "tenantid", 
                DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Hands the table and key names to BusinessData, which the base class uses for this
        /// record's storage and queries.
        /// </summary>
        public TenantPortalSetup()
            :base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Marked IgnoreDataMember, so the data contract serializer skips this typed view. The
        /// value lives in the base storage under "portalname", the key that the query order, the
        /// search condition and the properties catalog also use.
        /// </summary>
        [IgnoreDataMember]
        public string PortalName
        {
            get
            {
                return this.GetFieldValue<string>("portalname");
            }
            set
            {
                this["portalname"] = value;
            }
        }
        /// <summary>
        /// Read through GetGuidValue, as the other two Guid columns are. ValidateForCreate requires
        /// a non-empty value, and IsValidForUpdate refuses to update this field afterwards.
        /// </summary>
        [IgnoreDataMember]
        public Guid? TenantId
        {
            get
            {
                return this.GetGuidValue("tenantid");
            }
            set
            {
                this["tenantid"] = value;
            }
        }
        /// <summary>
        /// ValidateForCreate requires a positive number. The formatted queries match this number
        /// against an option set value's numericcode to fetch its text.
        /// </summary>
        [IgnoreDataMember]
        public int? PortalTypeId
        {
            get
            {
                return this.GetFieldValue<int?>("portaltypeid");
            }
            set
            {
                this["portaltypeid"] = value;
            }
        }
        [IgnoreDataMember]
        public string PortalUrl
        {
            get
            {
                return this.GetFieldValue<string>("portalurl");
            }
            set
            {
                this["portalurl"] = value;
            }
        }
        /// <summary>
        /// The key string "listnerrulearn" must stay spelled as it is, because it is the column
        /// name. The property name can change on its own. ValidateMaxLength caps the value at 2048
        /// characters.
        /// </summary>
        [IgnoreDataMember]
        public string ListnerRuleArn
        {
            get
            {
                return this.GetFieldValue<string>("listnerrulearn");
            }
            set
            {
                this["listnerrulearn"] = value;
            }
        }
        /// <summary>
        /// Nullable, so "not set" can be told apart from false. ShouldSerializeIsDNSCreated relies
        /// on that.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsDNSCreated
        {
            get
            {
                return this.GetFieldValue<bool?>("isdnscreated");
            }
            set
            {
                this["isdnscreated"] = value;
            }
        }
        /// <summary>
        /// Foreign key that RetriveByIdQuery and both list queries left-join to the awsloadbalancer
        /// table, to read its name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? AwsLoadBalancerId
        {
            get
            {
                return this.GetGuidValue("awsloadbalancerid");
            }
            set
            {
                this["awsloadbalancerid"] = value;
            }
        }
        [IgnoreDataMember]
        public Guid? PortalUserId
        {
            get
            {
                return this.GetGuidValue("portaluserid");
            }
            set
            {
                this["portaluserid"] = value;
            }
        }
        /// <summary>
        /// Nullable flag. It has no default here, so a new record carries no value until one is
        /// assigned.
        /// </summary>
        [IgnoreDataMember]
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
        /// ValidateMaxLength caps this at 20 characters.
        /// </summary>
        [IgnoreDataMember]
        public string ProductVersion
        {
            get
            {
                return this.GetFieldValue<string>("productversion");
            }
            set
            {
                this["productversion"] = value;
            }
        }
        /// <summary>
        /// Each HasChanged property asks the base class about the same key its setter writes. A
        /// mismatched key string would report on another column without any error.
        /// </summary>
        [XmlIgnore]
        public Boolean PortalNameHasChanged
        {
            get { return this.HasChanged("portalname"); }
        }
        [XmlIgnore]
        public Boolean TenantIdHasChanged
        {
            get { return this.HasChanged("tenantid"); }
        }
        [XmlIgnore]
        public Boolean PortalTypeIdHasChanged
        {
            get { return this.HasChanged("portaltypeid"); }
        }
        [XmlIgnore]
        public Boolean PortalUrlHasChanged
        {
            get { return this.HasChanged("portalurl"); }
        }
        [XmlIgnore]
        public Boolean ListnerRuleArnHasChanged
        {
            get { return this.HasChanged("listnerrulearn"); }
        }
        [XmlIgnore]
        public Boolean IsDNSCreatedHasChanged
        {
            get { return this.HasChanged("isdnscreated"); }
        }
        [XmlIgnore]
        public Boolean AwsLoadBalancerIdHasChanged
        {
            get { return this.HasChanged("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public Boolean PortalUserIdHasChanged
        {
            get { return this.HasChanged("portaluserid"); }
        }
        [XmlIgnore]
        public Boolean InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }
        [XmlIgnore]
        public Boolean ProductVersionHasChanged
        {
            get { return this.HasChanged("productversion"); }
        }

        /// <summary>
        /// Old-value readers mirror the getters: Guid columns use GetPreviousGuidValue, and the
        /// others use the generic GetPreviousFieldValue with the same nullable type as the
        /// current-value property.
        /// </summary>
        [XmlIgnore]
        public string PortalNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("portalname"); }
        }
        [XmlIgnore]
        public Guid? TenantIdOldValue
        {
            get { return this.GetPreviousGuidValue("tenantid"); }
        }
        [XmlIgnore]
        public int? PortalTypeIdOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("portaltypeid"); }
        }
        [XmlIgnore]
        public string PortalUrlOldValue
        {
            get { return this.GetPreviousFieldValue<string>("portalurl"); }
        }
        [XmlIgnore]
        public string ListnerRuleArnOldValue
        {
            get { return this.GetPreviousFieldValue<string>("listnerrulearn"); }
        }
        [XmlIgnore]
        public bool? IsDNSCreatedOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("isdnscreated"); }
        }
        [XmlIgnore]
        public Guid? AwsLoadBalancerIdOldValue
        {
            get { return this.GetPreviousGuidValue("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public Guid? PortalUserIdOldValue
        {
            get { return this.GetPreviousGuidValue("portaluserid"); }
        }
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }
        [XmlIgnore]
        public string ProductVersionOldValue
        {
            get { return this.GetPreviousFieldValue<string>("productversion"); }
        }
        /// <summary>
        /// Follows the ShouldSerialize-name pattern that XmlSerializer and Json.NET recognise, so a
        /// serializer honouring it omits TenantId when it has no value. Only the six nullable
        /// value-type properties get such a method; the string properties have none.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return this.TenantId.HasValue;
        }
        public bool ShouldSerializePortalTypeId()
        {
            return this.PortalTypeId.HasValue;
        }
        public bool ShouldSerializeIsDNSCreated()
        {
            return this.IsDNSCreated.HasValue;
        }
        public bool ShouldSerializeAwsLoadBalancerId()
        {
            return this.AwsLoadBalancerId.HasValue;
        }
        public bool ShouldSerializePortalUserId()
        {
            return this.PortalUserId.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }
        /// <summary>
        /// Display text kept by the base class for the awsloadbalancerid reference. The formatted
        /// queries select the joined name under the alias awsloadbalancerid_cwname, the same string
        /// TenantPortalSetupProperties.AwsLoadBalancerIdName holds.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string AwsLoadBalancerIdName
        {
            get { return this.GetReferenceFieldValueName("awsloadbalancerid"); }
            set { this.SetReferenceFieldValueName("awsloadbalancerid", value); }
        }
        /// <summary>
        /// Display text for the tenantid reference. The queries read it from the environment
        /// table's displayname under the alias tenantid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string TenantIdName
        {
            get { return this.GetReferenceFieldValueName("tenantid"); }
            set { this.SetReferenceFieldValueName("tenantid", value); }
        }
        /// <summary>
        /// Reports a change in the stored display name, which is tracked separately from the
        /// awsloadbalancerid value itself.
        /// </summary>
        [XmlIgnore]
        public Boolean AwsLoadBalancerIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public Boolean TenantIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("tenantid"); }
        }
        [XmlIgnore]
        public string AwsLoadBalancerIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public string TenantIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("tenantid"); }
        }
        /// <summary>
        /// Display text for the portal type. It is filled from the option set join under the alias
        /// portaltypeid_cwname, and only when formatted data is requested.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string PortalTypeIdName
        {
            get { return this.GetReferenceFieldValueName("portaltypeid"); }
            set { this.SetReferenceFieldValueName("portaltypeid", value); }
        }
        #region Queries
        /// <summary>
        /// Always selects GetFields and adds an equality condition on the key inside an AND filter.
        /// With includeFormattedData false the result is just the row's base columns for that id.
        /// With true it also adds the audit columns, the display names from four left joins, and
        /// the portal type text. Because the joins are left joins, the row is still returned when a
        /// reference is null or has no matching record.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if(includeFormattedData == true)
            {
                query.AddThisTableFields(GetAllFields());
                // A DataField names the joined column, then the join alias, then the output alias.
                // The middle string must equal the alias given as the last argument of the
                // matching AddThisTableRelationship call.
                query.Fields.Add(new DataField("name", "awsloadbalancerawsloadbalancerid", "awsloadbalancerid_cwname"));
                query.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                query.Fields.Add(new DataField("fullname", "configusercreatedby","createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby","modifiedby_cwname"));
                query.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
                query.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
                // configuser is joined twice under different aliases, so the creator's and the
                // modifier's full names resolve independently even when they are the same user.
                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                // Portal type text comes from optionsetvalue. It is limited to the single option
                // set identified by the GUID literal, and numericcode is matched against this
                // table's portaltypeid.
                query.Fields.Add(new DataField("text", "optionsetvalueportaltypeid", "portaltypeid_cwname"));
                // The returned join object, named newBackup, gets an extra field join, so a value
                // must match both the option set id and the numeric code.
                var newBackup = query.AddFilteredRelationship("optionsetvalue", "optionsetvalueportaltypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("b0931303-30d1-4285-849a-67020f8e15de"));
                newBackup.AddFieldJoin("numericcode", DatabaseTableName, "portaltypeid");
            }
            // Added after the joins; because the filter is AND, this key condition is what narrows
            // the result to a single record.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Unlike the by-id query, this list query always includes the load balancer, tenant,
        /// creator and modifier display names, with no flag controlling it. It adds no audit
        /// columns and no portal type text.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
				Fields =
				{
	            	new DataField("name", "awsloadbalancerawsloadbalancerid", "awsloadbalancerid_cwname"),
	            	new DataField("displayname", "environmenttenantid", "tenantid_cwname"),
	            	new DataField("fullname", "configusercreatedby","createdby_cwname"),
	            	new DataField("fullname", "configusermodifiedby","modifiedby_cwname"),
				}
            };
            query.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
            query.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
            query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
            query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
            return query;
        }

        /// <summary>
        /// Steps run in this order. The default order is portalname. Paging is copied from the
        /// request, and caller sort options replace the default order. The key is then always
        /// appended as a final ascending order, so rows with equal sort values keep a fixed order
        /// across pages. Example: with no SortOptions the order is portalname, then
        /// tenantportalsetupid. With SortOptions [portalurl desc] it becomes portalurl desc, then
        /// tenantportalsetupid asc.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // Unlike the by-id query, the flag here only adds display names and joins. The audit
            // columns are already present through GetAllFields.
            if(request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "awsloadbalancerawsloadbalancerid", "awsloadbalancerid_cwname"));
                query.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                query.Fields.Add(new DataField("fullname", "configusercreatedby","createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby","modifiedby_cwname"));
                query.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
                query.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                query.Fields.Add(new DataField("text", "optionsetvalueportaltypeid", "portaltypeid_cwname"));
                var newBackup = query.AddFilteredRelationship("optionsetvalue", "optionsetvalueportaltypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("b0931303-30d1-4285-849a-67020f8e15de"));
                newBackup.AddFieldJoin("numericcode", DatabaseTableName, "portaltypeid");
            }
            query.AddThisTableOrder("portalname", SortOrder.Ascending);
            // When UsePaging is true, both PageNumber and RecordsPerPage must have values. Reading
            // Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging ==  true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            if(request.SearchBy.IsNotEmpty())
            {
                // Creates a nested OR group holding one LIKE condition on portalname, joined by
                // AND to the rest of the filter. SearchBy is passed through as the pattern
                // unchanged.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "portalname", ConditionOperatorType.Like, request.SearchBy);
            }
            // With a parent field name, the record is filtered on that column only when ParentId
            // also has a value; a name without an id adds no condition.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    // The field name comes from the request and becomes a column name in the
                    // query. It is checked as a database object name first, and the check throws
                    // when the name is not valid.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else
            {
                // Without a field name, ParentId is treated as a tenant id.
                if(request.ParentId.HasValue)
                    query.AddThisTableCondition("TenantId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }
        #endregion
        #region Validation
        /// <summary>
        /// These limits (50, 2000, 2048, 20) equal the _MaxLength constants in
        /// TenantPortalSetupProperties, so change both together.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.PortalName, "PortalName", "Validation", 50);
            ParameterHandler.ThrowIfMaxLengthExceed(this.PortalUrl, "PortalUrl", "Validation", 2000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ListnerRuleArn, "ListnerRuleArn", "Validation", 2048);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ProductVersion, "ProductVersion", "Validation", 20);
		}
        #endregion
        #region Serialization
        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook sets the object name and
        /// key name that the constructor would normally pass to the base class. The literals must
        /// match DatabaseTableName and DatabasePrimaryKeyName.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
			this.BusinessObjectName = "tenantportalsetup";
			this.PrimaryKeyName = "tenantportalsetupid";
		}
        #endregion
        #region Custom Dev
        public string Domain 
        {
            get 
            {
                if(PortalUrl.IsEmpty())
                {
                    return string.Empty;
                }
                return PortalUrl.ToLower().Replace("https://","").Replace("/", "");
            }
        }

        /// <summary>
        /// Checks run in order: the name is required, the type id must be positive, and the tenant
        /// id must be a non-empty Guid. Then the name must start with a letter and contain only
        /// letters and digits. Example: "Portal1" passes, while "1Portal" and "my-portal" fail the
        /// pattern. The empty check comes first, so an empty name reports as missing rather than as
        /// a pattern mismatch.
        /// </summary>
        internal override void ValidateForCreate()
        {
            ParameterHandler.ThrowIfEmpty(this.PortalName, "Portal Name", "TenantPortalSetup");
            ParameterHandler.ThrowIfNotPositive(this.PortalTypeId, "PortalTypeId", "TenantPortalSetup");
            ParameterHandler.ThrowIfGuidEmpty(this.TenantId, "TenantId", "TenantPortalSetup");
            ParameterHandler.ThrowIfRegexIncorrect(this.PortalName, "Portal Name", "Please enter name with alpha numeric characters only.", @"^[A-Za-z][A-Za-z0-9]*$", "TenantPortalSetup");
            base.ValidateForCreate();
        }
        /// <summary>
        /// Makes portalname, tenantid and portaltypeid fixed once created. The comparison ignores
        /// case, so "PortalName" also returns false. Every other field is decided by the base
        /// class.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            if(new string[] {"portalname", "tenantid", "portaltypeid"}.Any(x=> x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;
            return base.IsValidForUpdate(field);
        }
        #endregion
    }
    /// <summary>
    /// Catalog of the column keys, display-name aliases and length limits for tenantportalsetup.
    /// Each string must equal the literal used in the entity, because the entity does not read
    /// these fields.
    /// </summary>
    public static class TenantPortalSetupProperties
    {
        public static readonly string DatabaseTableName = "tenantportalsetup";
        public static readonly string DatabasePrimaryKeyName = "tenantportalsetupid";
        public static readonly string PortalName = "portalname";
        public static readonly string TenantId = "tenantid";
        public static readonly string PortalTypeId = "portaltypeid";
        public static readonly string PortalUrl = "portalurl";
        public static readonly string ListnerRuleArn = "listnerrulearn";
        public static readonly string IsDNSCreated = "isdnscreated";
        public static readonly string AwsLoadBalancerId = "awsloadbalancerid";
        public static readonly string PortalUserId = "portaluserid";
        public static readonly string ProductVersion = "productversion";
        public static readonly string AwsLoadBalancerIdName = "awsloadbalancerid_cwname";
        public static readonly string TenantIdName = "tenantid_cwname";
        public static readonly string PortalTypeIdName = "portaltypeid_cwname";
        public static readonly int PortalName_MaxLength = 50;
        public static readonly int PortalUrl_MaxLength = 2000;
        public static readonly int ListnerRuleArn_MaxLength = 2048;
        public static readonly int ProductVersion_MaxLength = 20;
        public static readonly int TenantIdName_MaxLength = 150;
        public static readonly int AwsLoadBalancerIdName_MaxLength = 450;
    }
    #endregion

    #region Request
    /// <summary>
    /// Plain request data; ScheduleDate is kept as a string and nothing here parses or checks it.
    /// </summary>
    public class BatchTenantUpgradeRequest
    {
        public string BatchName { get; set; }
        public string ScheduleDate { get; set; }
    }
    /// <summary>
    /// Carries one tenant id plus separate lists of module and group ids to activate or deactivate.
    /// Nothing here checks that the lists are non-null or do not overlap.
    /// </summary>
    public class BusinessModuleRequest
    {
        public Guid TenantId { get; set; }
        public List<Guid> ActivateModuleList { get; set; }
        public List<Guid> DeactivateModuleList { get; set; }
        public List<Guid> ActivateGroupList { get; set; }
        public List<Guid> DeactivateGroupList { get; set; }
    }
    /// <summary>
    /// Request to create a tenant from an existing one. Validate must be called explicitly, since
    /// the setters do not check anything.
    /// </summary>
    public class CloneTenantRequest
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string AdminUser { get; set; }
        public string AdminPassword { get; set; }
        public string AdminEmail { get; set; }
        public Guid? CloneFromId { get; set; }

        /// <summary>
        /// Checks each field in declaration order, with CloneFromId required as a non-empty Guid.
        /// The interpolated strings have no placeholders, so they are plain literals.
        /// </summary>
        public void Validate()
        {
            ParameterHandler.ThrowIfEmpty(this.Name, $"Name", "Validate");
            ParameterHandler.ThrowIfEmpty(this.DisplayName, $"DisplayName", "Validate");
            ParameterHandler.ThrowIfEmpty(this.AdminUser, $"AdminUser", "Validate");
            ParameterHandler.ThrowIfEmpty(this.AdminPassword, $"AdminPassword", "Validate");
            ParameterHandler.ThrowIfEmpty(this.AdminEmail, $"AdminEmail", "Validate");
            ParameterHandler.ThrowIfGuidEmpty(this.CloneFromId, $"CloneFromId", "Validate");
        }
    }
    /// <summary>
    /// Plain property bag for one migration job. Scripts and Owners are single strings, and no
    /// validation or parsing is done in this class.
    /// </summary>
    public class LegacyDataMigrationRecord
    {
        public Guid Id { get; set; }
        public string ExecutionArn { get; set; }
        public string DatabaseBackupArn { get; set; }
        public string TenantName { get; set; }
        public string TenantDisplayName { get; set; }
        public string CustomerName { get; set; }
        public int ProductType { get; set; }
        public int EnvironmentType { get; set; }
        public string AdminEmail { get; set; }
        public string AdminUsername { get; set; }
        public bool RunImport { get; set; }
        public bool DropSqlDatabase { get; set; }
        public bool ExportOnly { get; set; }
        public bool DropExistingTenant { get; set; }
        public string Scripts { get; set; }
        public string BatchName { get; set; }
        public string Owners { get; set; }
        public string IdentityModifier { get; set; }
        public string DatabaseName { get; set; }
        public bool ForceDbRestore { get; set; }
        public int IdentityOffset { get; set; }
    }
    /// <summary>
    /// Progress update for one migration record, matched by Id and ExecutionArn. Status is a bare
    /// integer.
    /// </summary>
    public class LegacyDataMigrationUpdateProgressRequest
    {
        public Guid Id { get; set; }
        public string ExecutionArn { get; set; }
        public int Status { get; set; }
        public string StatusMessage { get; set; }
    }
    /// <summary>
    /// Read-only view of a pending process, pairing a tenant's name and id with an ExecutionArn.
    /// </summary>
    public class PendingProcess
    {
        public Guid Id { get; set; }
        public string TenantName { get; set; }
        public Guid TenantId { get; set; }
        public string ExecutionArn { get; set; }
    }
    #endregion

    #region Entity
    /// <summary>
    /// Same entity pattern as TenantPortalSetup, with only two business columns and no audit
    /// columns in its field lists.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProductTypeTimelineConfiguration : BusinessData
    {
        public const string DatabaseTableName = "producttypetimelineconfiguration";
        public const string DatabasePrimaryKeyName = "producttypetimelineconfigurationid";

        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName, 
                "businessobjectslist", 
                "producttypeid", 
            };
        }

        /// <summary>
        /// Holds the same three columns as GetFields in a different order, so the formatted by-id
        /// query adds no new columns.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "businessobjectslist", 
                "producttypeid", 
                DatabasePrimaryKeyName
            };
        }

        public ProductTypeTimelineConfiguration()
            :base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public int? ProductTypeId
        {
            get
            {
                return this.GetFieldValue<int?>("producttypeid");
            }
            set
            {
                this["producttypeid"] = value;
            }
        }
        [IgnoreDataMember]
        public string BusinessObjectsList
        {
            get
            {
                return this.GetFieldValue<string>("businessobjectslist");
            }
            set
            {
                this["businessobjectslist"] = value;
            }
        }
        [XmlIgnore]
        public Boolean ProductTypeIdHasChanged
        {
            get { return this.HasChanged("producttypeid"); }
        }
        [XmlIgnore]
        public Boolean BusinessObjectsListHasChanged
        {
            get { return this.HasChanged("businessobjectslist"); }
        }

        [XmlIgnore]
        public int? ProductTypeIdOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("producttypeid"); }
        }
        [XmlIgnore]
        public string BusinessObjectsListOldValue
        {
            get { return this.GetPreviousFieldValue<string>("businessobjectslist"); }
        }
        /// <summary>
        /// ProductTypeId is the only nullable value-type property here, so it is the only one with
        /// a ShouldSerialize method.
        /// </summary>
        public bool ShouldSerializeProductTypeId()
        {
            return this.ProductTypeId.HasValue;
        }
		   		
        #region Queries
        /// <summary>
        /// Selects the key, businessobjectslist and producttypeid where the key equals id.
        /// Formatted data adds the same columns again and no joins.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if(includeFormattedData == true)
            {
                query.AddThisTableFields(GetAllFields());
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns base columns with an empty AND filter and no order, so the caller supplies any
        /// conditions.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
        }

        /// <summary>
        /// There is no default order before the key, so without SortOptions rows come back ordered
        /// only by the key. With formatted data, the option set join is an inner join. Rows whose
        /// producttypeid has no numericcode match in that option set are then dropped, unlike the
        /// left joins used for TenantPortalSetup.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if(request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("fullname", "configusercreatedby","createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby","modifiedby_cwname"));
                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                // The alias "optionsetproducttypeId" must be spelled identically, including case,
                // in the DataField and in the AddFilteredRelationship call that follows.
                query.Fields.Add(new DataField("text", "optionsetproducttypeId", "producttypeid_cwname"));
                var newBackup = query.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1F3B850A-6C58-4124-8F50-B5DBF016FA59"));
                newBackup.AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            }
            if (request.UsePaging ==  true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            return query;
        }
        #endregion
        #region Validation
        private void ValidateMaxLength()
        {
			// Caps BusinessObjectsList at 4096 characters; the value is stored as a single string.
			ParameterHandler.ThrowIfMaxLengthExceed(this.BusinessObjectsList, "BusinessObjectsList", "Validation", 4096);
        }

		#endregion
        #region Serialization
        /// <summary>
        /// Restores the object and key names that the constructor would set, because
        /// deserialization skips constructors.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
			this.BusinessObjectName = "producttypetimelineconfiguration";
			this.PrimaryKeyName = "producttypetimelineconfigurationid";
		}
        #endregion
    }
    #endregion

    #region Properties
    /// <summary>
    /// Column-name catalog for configbusinessmodule: the table, its key, the name column and a
    /// 200-character limit for name.
    /// </summary>
    public static class ConfigBusinessModuleProperties
    {
        public static readonly string DatabaseTableName = "configbusinessmodule";
        public static readonly string DatabasePrimaryKeyName = "configbusinessmoduleid";
        public static readonly string Name = "name";
        public static readonly int Name_MaxLength = 200;
    }
    #endregion
}
