/*
 * Maps one tenantadvancedssoorganisation row onto a BusinessData record and takes its column names
 * from TenantAdvancedSsoOrganisationProperties. The typed properties wrap the base field store and
 * add change flags, previous values and a tenant display name. The query builders left-join
 * environment for the tenant name and configuser twice, once for the creator and once for the
 * modifier. The request-based list also supports paging, sorting, a name search and a parent
 * filter. The create and update checks require a tenant, an organisation name and a client id
 * before the base checks run.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class TenantAdvancedSsoOrganisation : BusinessData
    {
        public const string DatabaseTableName = "tenantadvancedssoorganisation";
        public const string DatabasePrimaryKeyName = "tenantadvancedssoorganisationid";

        /// <summary>
        /// Short column list with the key first. RetriveByIdQuery and RetriveMultipleQuery start
        /// from it, and the audit columns are added only with formatted data.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName, 
                TenantAdvancedSsoOrganisationProperties.ClientId, 
                TenantAdvancedSsoOrganisationProperties.ClientSecret, 
                TenantAdvancedSsoOrganisationProperties.TenantId, 
                TenantAdvancedSsoOrganisationProperties.UniqueOrgName
            };
        }

        /// <summary>
        /// Adds the four audit columns. createdby and modifiedby are the columns that the
        /// configuser joins resolve to full names.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                TenantAdvancedSsoOrganisationProperties.ClientId, 
                TenantAdvancedSsoOrganisationProperties.ClientSecret, 
                "createdby", 
                "createdon", 
                "modifiedby", 
                "modifiedon", 
                TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName, 
                TenantAdvancedSsoOrganisationProperties.TenantId, 
                TenantAdvancedSsoOrganisationProperties.UniqueOrgName
            };
        }

        /// <summary>
        /// The base needs the table and key names to know which record and primary key this
        /// instance stands for.
        /// </summary>
        public TenantAdvancedSsoOrganisation() : 
                base(TenantAdvancedSsoOrganisation.DatabaseTableName, TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Joined to environment.environmentid for its display name, and used as the default parent
        /// filter column in the list query.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> TenantId
        {
            get
            {
                return this.GetGuidValue(TenantAdvancedSsoOrganisationProperties.TenantId);
            }
            set
            {
                this[TenantAdvancedSsoOrganisationProperties.TenantId] = value;
            }
        }
        
        /// <summary>
        /// Serves as the default list order and the only search column. The limit in the properties
        /// class is 50 characters.
        /// </summary>
        [IgnoreDataMember]
        public String UniqueOrgName
        {
            get
            {
                return this.GetFieldValue<String>(TenantAdvancedSsoOrganisationProperties.UniqueOrgName);
            }
            set
            {
                this[TenantAdvancedSsoOrganisationProperties.UniqueOrgName] = value;
            }
        }
        
        [IgnoreDataMember]
        public String ClientId
        {
            get
            {
                return this.GetFieldValue<String>(TenantAdvancedSsoOrganisationProperties.ClientId);
            }
            set
            {
                this[TenantAdvancedSsoOrganisationProperties.ClientId] = value;
            }
        }
        
        /// <summary>
        /// Read and written like the other string columns. The validation methods do not require
        /// it, although its length limit is checked in ValidateMaxLength.
        /// </summary>
        [IgnoreDataMember]
        public String ClientSecret
        {
            get
            {
                return this.GetFieldValue<String>(TenantAdvancedSsoOrganisationProperties.ClientSecret);
            }
            set
            {
                this[TenantAdvancedSsoOrganisationProperties.ClientSecret] = value;
            }
        }

        /// <summary>
        /// Each flag passes its column to the base HasChanged. [XmlIgnore] keeps these derived
        /// values out of XML output.
        /// </summary>
        [XmlIgnore]
        public Boolean TenantIdHasChanged
        {
            get { return HasChanged(TenantAdvancedSsoOrganisationProperties.TenantId); }
        }
        
        [XmlIgnore]
        public Boolean UniqueOrgNameHasChanged
        {
            get { return HasChanged(TenantAdvancedSsoOrganisationProperties.UniqueOrgName); }
        }
        
        [XmlIgnore]
        public Boolean ClientIdHasChanged
        {
            get { return HasChanged(TenantAdvancedSsoOrganisationProperties.ClientId); }
        }
        
        [XmlIgnore]
        public Boolean ClientSecretHasChanged
        {
            get { return HasChanged(TenantAdvancedSsoOrganisationProperties.ClientSecret); }
        }

        /// <summary>
        /// TenantId is read back through GetPreviousGuidValue, and the string columns through the
        /// generic GetPreviousFieldValue&lt;String&gt;.
        /// </summary>
        [XmlIgnore]
        public Nullable<Guid> TenantIdOldValue
        {
            get { return GetPreviousGuidValue(TenantAdvancedSsoOrganisationProperties.TenantId); }
        }
        
        [XmlIgnore]
        public String UniqueOrgNameOldValue
        {
            get { return this.GetPreviousFieldValue<String>(TenantAdvancedSsoOrganisationProperties.UniqueOrgName); }
        }
        
        [XmlIgnore]
        public String ClientIdOldValue
        {
            get { return this.GetPreviousFieldValue<String>(TenantAdvancedSsoOrganisationProperties.ClientId); }
        }
        
        [XmlIgnore]
        public String ClientSecretOldValue
        {
            get { return this.GetPreviousFieldValue<String>(TenantAdvancedSsoOrganisationProperties.ClientSecret); }
        }

        /// <summary>
        /// TenantId is the only property here with a ShouldSerialize method, so under that
        /// convention only a null tenant is skipped. The string properties follow the serializer's
        /// default handling.
        /// </summary>
        public Boolean ShouldSerializeTenantId()
        {
            return this.TenantId != null;
        }

        
        /// <summary>
        /// The queries return the environment display name under tenantid_cwname. This property
        /// reads and writes the name kept for tenantid through the base reference-name helpers.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string TenantIdName
        {
            get
            {
                return GetReferenceFieldValueName(TenantAdvancedSsoOrganisationProperties.TenantId); 
            }
            set
            {
                SetReferenceFieldValueName(TenantAdvancedSsoOrganisationProperties.TenantId, value); 
            }
        }
        
        [XmlIgnore]
        public bool TenantIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged(TenantAdvancedSsoOrganisationProperties.TenantId); 
            }
        }
        
        [XmlIgnore]
        public string TenantIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName(TenantAdvancedSsoOrganisationProperties.TenantId); 
            }
        }

        /// <summary>
        /// Starts from the short column list. With formatted data it widens to all columns and
        /// joins environment and configuser. It always ends with an equality condition on the
        /// primary key.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var dq = new DataQuery(TenantAdvancedSsoOrganisation.DatabaseTableName, GetFields());
            dq.PrimaryKeyName = TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);
            if (includeFormattedData == true)
            {
                dq.AddThisTableFields(GetAllFields());
                // configuser is joined twice under the distinct aliases configusercreatedby and
                // configusermodifiedby. Each fullname field must use its own alias, or both names
                // would come from one join.
                dq.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
                dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);
                dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
                dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
            }
            dq.AddThisTableCondition(TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dq;
        }

        /// <summary>
        /// Unfiltered and unpaged. Unlike the ProductBusinessModule version, it always adds all
        /// three joined names.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var dq = new DataQuery(TenantAdvancedSsoOrganisation.DatabaseTableName, GetFields());
            dq.PrimaryKeyName = TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);
            dq.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
            dq.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
            dq.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
            dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);
            dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
            dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
            return dq;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Selects the full column list whatever IncludeFormattedData is. This method's orders
            // and conditions use only this table's own columns, so the joins can be skipped when
            // names are not wanted.
            var dq = new DataQuery(TenantAdvancedSsoOrganisation.DatabaseTableName, GetAllFields());
            dq.PrimaryKeyName = TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                dq.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
                dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);
                dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
                dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
            }
            // Default order by organisation name. Caller SortOptions replace it, and the key order
            // appended later keeps tied rows in a fixed order.
            dq.AddThisTableOrder("uniqueorgname", SortOrder.Ascending);
            // PageNumber and RecordsPerPage are read through .Value, so both must be set whenever
            // UsePaging is true.
            if (request.UsePaging == true)
                {
                    dq.PageNumber = request.PageNumber.Value;
                    dq.RecordsPerPage = request.RecordsPerPage.Value;
                }

                // Caller sort options replace the default name order entirely.
                if (request.SortOptions != null && request.SortOptions.Count > 0)
                {
                    dq.Orders.Clear();
                    dq.Orders.AddRange(request.SortOptions);
                }

                dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);

                // The one search condition matches organisation names that start with SearchBy, on
                // this table's own alias.
                if (request.SearchBy.IsNotEmpty())
                {
                    var subFilter = dq.Filter.AddFilter(LogicalOperator.Or);

                    subFilter.AddCondition(dq.TableAlias, "UniqueOrgName", ConditionOperatorType.StartWith, request.SearchBy);
                }

                // The parent filter runs only when ParentId is set. A named ParentIdFieldName
                // selects the column to filter on, and otherwise the column is TenantId. For
                // example, ParentId = X with no field name adds TenantId = X.
                if (request.ParentIdFieldName.IsNotEmpty())
                {
                    if (request.ParentId != null)
                    {
                        // The field name comes from the request and becomes a column name in the
                        // query, so it is checked as a database object name before use.
                        ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                        dq.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                    }
                }
                else
                {
                    if (request.ParentId != null)
                    {
                        dq.AddThisTableCondition("TenantId", ConditionOperatorType.Equal, request.ParentId.Value);
                    }
                }
            return dq;
        }

        /// <summary>
        /// Checks each text property against its limit from the properties class. For example, a
        /// 51-character UniqueOrgName exceeds the limit of 50, and ClientId and ClientSecret each
        /// allow 1000.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.UniqueOrgName, "UniqueOrgName", "Validation", TenantAdvancedSsoOrganisationProperties.UniqueOrgName_MaxLength);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ClientId, "ClientId", "Validation", TenantAdvancedSsoOrganisationProperties.ClientId_MaxLength);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ClientSecret, "ClientSecret", "Validation", TenantAdvancedSsoOrganisationProperties.ClientSecret_MaxLength);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook sets the table and key
        /// names before members are populated.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = TenantAdvancedSsoOrganisation.DatabaseTableName;
            this.PrimaryKeyName = TenantAdvancedSsoOrganisation.DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Requires a non-empty TenantId, UniqueOrgName and ClientId, and ClientSecret is not
        /// required. These checks run before base.ValidateForCreate, so a failure here stops
        /// validation before the base checks. The second argument is the label passed with the
        /// failure.
        /// </summary>
        internal override void ValidateForCreate()
        {
            ParameterHandler.ThrowIfGuidEmpty(this.TenantId, "TenantId", "TenantAdvancedSsoOrganisation");
            ParameterHandler.ThrowIfEmpty(this.UniqueOrgName, "Organisation Name", "TenantAdvancedSsoOrganisation");
            ParameterHandler.ThrowIfEmpty(this.ClientId, "Client Id", "TenantAdvancedSsoOrganisation");
            base.ValidateForCreate();
        }
        
        /// <summary>
        /// Same three requirements as for create, checked before base.ValidateForUpdate.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            ParameterHandler.ThrowIfGuidEmpty(this.TenantId, "TenantId", "TenantAdvancedSsoOrganisation");
            ParameterHandler.ThrowIfEmpty(this.UniqueOrgName, "Organisation Name", "TenantAdvancedSsoOrganisation");
            ParameterHandler.ThrowIfEmpty(this.ClientId, "Client Id", "TenantAdvancedSsoOrganisation");
            base.ValidateForUpdate();
        }
    }
}
