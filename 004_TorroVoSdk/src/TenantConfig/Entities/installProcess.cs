/*
 * Represents one row of the installprocess table as a BusinessData record whose typed properties
 * read and write column-named fields through the base indexer and getter helpers. Change flags and
 * old-value properties report edits per column, and the reference-name properties carry display
 * names for the tenantid and statusid lookups. Three query builders start from the column lists of
 * GetFields or GetAllFields and build DataQuery objects, optionally adding left joins that fill
 * the _cwname display columns. The request-based builder also applies ordering, paging and a
 * parent filter. A deserialization hook restores the table and key names that the constructor sets
 * on normal creation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Service Execute in Tenant
    /// </summary>
    [Serializable]
    [DataContract]
    public class InstallProcess : BusinessData
    {
        /// <summary>
        /// Table name passed to the base constructor, to every DataQuery built here and to the
        /// deserialization hook, so all of them must agree.
        /// </summary>
        public const string DatabaseTableName = "installprocess";

        /// <summary>
        /// Key column name used as the DataQuery PrimaryKeyName, in the by-id condition, and as the
        /// final ascending sort in the request-based query.
        /// </summary>
        public const string DatabasePrimaryKeyName = "installprocessid";

        

        #region Private Methods

        /// <summary>
        /// Get list of editable field names
        /// </summary>
        /// <returns></returns>
        private string[] GetFields()
        {
            // Primary key plus the nine entity columns, without the createdby, createdon,
            // modifiedby and modifiedon audit columns; RetriveByIdQuery and RetriveMultipleQuery
            // start from this list.
            return new string[]
            {
            	DatabasePrimaryKeyName,    
                "enddate",    
                "executionarn",    
                "iscreatemode",    
                "processname",    
                "scheduleddate",    
                "startdate",    
                "statusid",    
                "tenantid",    
                "versionname",    
            };
        }

        /// <summary>
        /// Get list of all field names
        /// </summary>
        /// <returns></returns>
        private string[] GetAllFields()
        {
            // Same columns as GetFields plus the four audit columns; RetrieveMultipleQuery always
            // selects these, RetriveByIdQuery only when formatted data is requested.
            return new string[]
            {
                "createdby",
                "createdon",
                "enddate",    
                "executionarn",    
                DatabasePrimaryKeyName,    
                "iscreatemode",    
                "modifiedby",
                "modifiedon",
                "processname",    
                "scheduleddate",    
                "startdate",    
                "statusid",    
                "tenantid",    
                "versionname",
            };
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Hands the table and key names to BusinessData; deserialization skips this constructor,
        /// so OnDeserializing sets the same two names.
        /// </summary>
        public InstallProcess()
            : base(InstallProcess.DatabaseTableName, InstallProcess.DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Typed properties are excluded from the data contract; each one reads and writes the base
        /// field store under its column name, so the property and this["processname"] address the
        /// same value.
        /// </summary>
        [IgnoreDataMember]
        public string ProcessName
        {
            get
            {
                return this.GetFieldValue<string>("processname");
            }
            set
            {
                this["processname"] = value;
            }
        }

        [IgnoreDataMember]
        public Guid? TenantId
        {
            get
            {
                // TenantId reads through GetGuidValue rather than GetFieldValue<Guid?>, and its
                // old value likewise uses GetPreviousGuidValue.
                return base.GetGuidValue("tenantid");
            }
            set
            {
                this["tenantid"] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? StartDate
        {
            get
            {
                return this.GetFieldValue<DateTime?>("startdate");
            }
            set
            {
                this["startdate"] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? EndDate
        {
            get
            {
                return this.GetFieldValue<DateTime?>("enddate");
            }
            set
            {
                this["enddate"] = value;
            }
        }

        [IgnoreDataMember]
        public int? StatusId
        {
            get
            {
                return this.GetFieldValue<int?>("statusid");
            }
            set
            {
                this["statusid"] = value;
            }
        }

        [IgnoreDataMember]
        public bool? IsCreateMode
        {
            get
            {
                return this.GetFieldValue<bool?>("iscreatemode");
            }
            set
            {
                this["iscreatemode"] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? ScheduledDate
        {
            get
            {
                return this.GetFieldValue<DateTime?>("scheduleddate");
            }
            set
            {
                this["scheduleddate"] = value;
            }
        }

        [IgnoreDataMember]
        public string VersionName
        {
            get
            {
                return this.GetFieldValue<string>("versionname");
            }
            set
            {
                this["versionname"] = value;
            }
        }

        [IgnoreDataMember]
        public string ExecutionArn
        {
            get
            {
                return this.GetFieldValue<string>("executionarn");
            }
            set
            {
                this["executionarn"] = value;
            }
        }

        #endregion


        #region Property Change Status Properties

        /// <summary>
        /// Each flag asks the base record whether the named column was edited, and each flag is
        /// excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public bool ProcessNameHasChanged
        {
            get { return this.HasChanged("processname"); }
        }

        [XmlIgnore]
        public bool TenantIdHasChanged
        {
            get { return this.HasChanged("tenantid"); }
        }

        [XmlIgnore]
        public bool StartDateHasChanged
        {
            get { return this.HasChanged("startdate"); }
        }

        [XmlIgnore]
        public bool EndDateHasChanged
        {
            get { return this.HasChanged("enddate"); }
        }

        [XmlIgnore]
        public bool StatusIdHasChanged
        {
            get { return this.HasChanged("statusid"); }
        }

        [XmlIgnore]
        public bool IsCreateModeHasChanged
        {
            get { return this.HasChanged("iscreatemode"); }
        }

        [XmlIgnore]
        public bool ScheduledDateHasChanged
        {
            get { return this.HasChanged("scheduleddate"); }
        }

        [XmlIgnore]
        public bool VersionNameHasChanged
        {
            get { return this.HasChanged("versionname"); }
        }

        [XmlIgnore]
        public bool ExecutionArnHasChanged
        {
            get { return this.HasChanged("executionarn"); }
        }

        #endregion


        #region Old Property Value Properties
        /// <summary>
        /// Each old-value property returns the column's previous value from the base record, typed
        /// the same as its current-value property.
        /// </summary>
        [XmlIgnore]
        public string ProcessNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("processname"); }
        }
        [XmlIgnore]
        public Guid? TenantIdOldValue
        {
            get { return this.GetPreviousGuidValue("tenantid"); }
        }
        [XmlIgnore]
        public DateTime? StartDateOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("startdate"); }
        }
        [XmlIgnore]
        public DateTime? EndDateOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("enddate"); }
        }
        [XmlIgnore]
        public int? StatusIdOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("statusid"); }
        }
        [XmlIgnore]
        public bool? IsCreateModeOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("iscreatemode"); }
        }
        [XmlIgnore]
        public DateTime? ScheduledDateOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("scheduleddate"); }
        }
        [XmlIgnore]
        public string VersionNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("versionname"); }
        }
        [XmlIgnore]
        public string ExecutionArnOldValue
        {
            get { return this.GetPreviousFieldValue<string>("executionarn"); }
        }
        #endregion


        #region ShouldSerialize Methods
        /// <summary>
        /// These follow the ShouldSerialize{Property} pattern that XmlSerializer honours, so a
        /// nullable Guid, date, int or bool is omitted from XML when null; the three string
        /// properties have no such method.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return this.TenantId != null;
        }
        public bool ShouldSerializeStartDate()
        {
            return this.StartDate != null;
        }
        public bool ShouldSerializeEndDate()
        {
            return this.EndDate != null;
        }
        public bool ShouldSerializeStatusId()
        {
            return this.StatusId != null;
        }
        public bool ShouldSerializeIsCreateMode()
        {
            return this.IsCreateMode != null;
        }
        public bool ShouldSerializeScheduledDate()
        {
            return this.ScheduledDate != null;
        }
        #endregion


        #region Reference Properties
		
        /// <summary>
        /// Display name of the tenant lookup, kept through the reference-name helpers keyed by the
        /// tenantid column; the formatted queries return it under the alias tenantid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string TenantIdName
        {
            get { return this.GetReferenceFieldValueName("tenantid"); }
            set { this.SetReferenceFieldValueName("tenantid", value); }
        }

        /// <summary>
        /// Reports whether the tenant display name, not the tenantid value itself, was edited.
        /// </summary>
        [XmlIgnore]
        public bool TenantIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("tenantid"); }
        }
        [XmlIgnore]
        public string TenantIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("tenantid"); }
        }
		
        /// <summary>
        /// Display name of the status value, returned by the formatted queries as statusid_cwname;
        /// unlike TenantIdName it has no change flag or old-value companion.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string StatusIdName
        {
            get { return this.GetReferenceFieldValueName("statusid"); }
            set { this.SetReferenceFieldValueName("statusid", value); }
        }

		#endregion
		
        #region RetriveByID Query

        /// <summary>
        /// Builds a single-record query; without formatted data only the GetFields columns are
        /// selected and no joins are added.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery dq = new DataQuery(InstallProcess.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = InstallProcess.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                // Adds the audit columns so the createdby and modifiedby joins below have columns
                // to match and the caller also gets createdon and modifiedon.
                dq.AddThisTableFields(this.GetAllFields());

                // The second argument of each DataField is the alias given as the last argument to
                // the matching relationship, so displayname from environment joined as
                // environmenttenantid comes back as tenantid_cwname.
                dq.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                // Left joins keep the install process row when tenantid, createdby or modifiedby
                // is null or has no matching row; the name column is then empty.
                dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
                dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");

                dq.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
                // Status text comes from optionsetvalue rows limited to one fixed optionsetid and
                // joined where numericcode equals this table's statusid; the text lands in
                // statusid_cwname.
                dq.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("944892ab-3a60-4f04-b026-3226af12890b")).AddFieldJoin("numericcode", InstallProcess.DatabaseTableName, "statusid");
            }

            // The key condition is added after the formatted block, so it applies in both cases.
            dq.AddThisTableCondition(InstallProcess.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dq;
        }

        #endregion
		
        #region RetriveMultiple Query

        /// <summary>
        /// Unfiltered, unpaged list query that always joins the tenant and user names but never the
        /// status text, and selects only the GetFields columns.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery dq = new DataQuery(InstallProcess.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = InstallProcess.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Fields = {
                        new DataField("displayname", "environmenttenantid", "tenantid_cwname"),
                        new DataField("fullname", "configusercreatedby", "createdby_cwname"),
                        new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),
                }
            };

            dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
            dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
            dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");

            return dq;
        }

        #endregion
		
        #region RetrieveMultipleRequest Query

        /// <summary>
        /// Creates the query based on the request
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Unlike the other two builders, this one always selects the audit columns, whatever
            // IncludeFormattedData says.
            DataQuery dq = new DataQuery(InstallProcess.DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = InstallProcess.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // A null IncludeFormattedData counts as false, so no joins or name columns are added.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                dq.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                dq.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                dq.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid");
                dq.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                dq.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");

                dq.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
                dq.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("944892ab-3a60-4f04-b026-3226af12890b")).AddFieldJoin("numericcode", InstallProcess.DatabaseTableName, "statusid");
            }

            // Default order is newest first by createdon; it stays only when the request brings no
            // sort options.
            dq.AddThisTableOrder("createdon", SortOrder.Descending);

            // When UsePaging is true, PageNumber and RecordsPerPage must both have values, because
            // reading Value on an empty nullable throws.
            if(request.UsePaging)
            {
                dq.PageNumber = request.PageNumber.Value;
                dq.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the createdon default entirely, then the primary key is
            // appended ascending as a tie-breaker, so with no options the order is createdon
            // descending, installprocessid ascending.
            if(request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dq.Orders.Clear();
                dq.Orders.AddRange(request.SortOptions);
            }

            // sort by primary key
            dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);

            // Three parent cases: a field name with a ParentId filters on that field; a field name
            // without a ParentId adds no condition; no field name with a ParentId filters on
            // TenantId.
            if(request.ParentIdFieldName.IsNotEmpty())
            {
                if(request.ParentId.HasValue)
                {
                    // The caller-supplied field name becomes a column name in the query, so it is
                    // checked as a database object name before the condition is added.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    dq.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else
            {
                if(request.ParentId.HasValue)
                {
                    // With no field name given, ParentId is taken as the tenant and matched
                    // against the TenantId column.
                    dq.AddThisTableCondition("TenantId", ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }

            return dq;
        }
        #endregion
		
        
        #region Other Methods

        /// <summary>
        /// Validates that text fields of this record do not exceed their maximum length.
        /// </summary>
        private void ValidateMaxLength()
        {
            // Limits are 200, 40 and 256 characters, the same values as ProcessName_MaxLength,
            // VersionName_MaxLength and ExecutionArn_MaxLength in InstallProcessProperties.
            ParameterHandler.ThrowIfMaxLengthExceed(this.ProcessName, "ProcessName", "Validation", 200);

            ParameterHandler.ThrowIfMaxLengthExceed(this.VersionName, "VersionName", "Validation", 40);

            ParameterHandler.ThrowIfMaxLengthExceed(this.ExecutionArn, "ExecutionArn", "Validation", 256); 
        }

        #endregion

        /// <summary>
        /// DataContract deserialization does not run constructors, so the base record would
        /// otherwise lack its table and key names; this sets them before any members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = InstallProcess.DatabaseTableName;
            this.PrimaryKeyName = InstallProcess.DatabasePrimaryKeyName;
        }
    }
}
