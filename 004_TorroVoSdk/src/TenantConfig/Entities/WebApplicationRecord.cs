/*
 * Represents a webapplication row as a field bag. Every column property reads through
 * GetFieldValue or GetGuidValue and writes through the base indexer, keyed by the lowercase column
 * name. Companion properties report whether each column changed and what its previous value was.
 * Others give the display name of the referenced application server. The retrieve methods build
 * DataQuery objects over the table and can left-join applicationserver to fetch that server's
 * name. Create and update run ValidateRecord before the base validation. NewRecord,
 * AppPoolPassword, Installed and AppPoolRecycleTime are plain auto-properties kept outside the
 * field bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Enums;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [DataContract]
    [Serializable]
    public class WebApplicationRecord : BusinessData
    {
        #region Constants
        /// <summary>
        /// These names feed the base constructor and OnDeserializing. The column strings used
        /// throughout must match those in WebApplication.SetValue and ToBusinessData, or values
        /// stop carrying across between the two types.
        /// </summary>
        public const string DatabaseTableName = "webapplication";
        public const string DatabasePrimaryKeyName = "webapplicationid";
        /// <summary>
        /// Column list without createdon and modifiedon; RetriveByIdQuery starts from it, and
        /// RetriveMultipleQuery always reads only these columns.
        /// </summary>
        private String[] GetFields()
        {
            return new String[]
            {
                "webapplicationid"
,                "applicationid"
,                "applicationserverid"
,                "apppoolname"
,                "apppoolusername"
,                "buildnumber"
,                "createdbyuser"
,                "hotfixnumber"
,                "inactive"
,                "localurl"
,                "majorversion"
,                "minorversion"
,                "name"
,                "productversion"
,                "revisionnumber"
,                "websitename"
,                "websiteport"
            };
        }

        /// <summary>
        /// Full column list, including createdon and modifiedon. It is added when a record is read
        /// by id with formatted data, and the request-based RetrieveMultipleQuery always starts
        /// from it.
        /// </summary>
        private String[] GetAllFields()
        {
            return new String[]
            {
                "applicationid"
,                "applicationserverid"
,                "apppoolname"
,                "apppoolusername"
,                "buildnumber"
,                "createdbyuser"
,                "createdon"
,                "hotfixnumber"
,                "inactive"
,                "localurl"
,                "majorversion"
,                "minorversion"
,                "modifiedon"
,                "name"
,                "productversion"
,                "revisionnumber"
,                "webapplicationid"
,                "websitename"
,                "websiteport"
            };
        }
        #endregion

        /// <summary>
        /// Passes table and key names to BusinessData for records built in code; deserialized
        /// records get them in OnDeserializing instead.
        /// </summary>
        public WebApplicationRecord() :
            base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties
         /// <summary>
         /// The property itself is left out of data contract serialization; its value lives in the
         /// base field bag under "name", so setting Name is the same as this["name"] = value.
         /// </summary>
         [IgnoreDataMember]
        public string Name
        {
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }

         [IgnoreDataMember]
        public string AppPoolName
        {
            get
            {
                return GetFieldValue<string>("apppoolname");
            }
            set
            {
                this["apppoolname"] = value;
            }
        }

         [IgnoreDataMember]
        public string LocalUrl
        {
            get
            {
                return GetFieldValue<string>("localurl");
            }
            set
            {
                this["localurl"] = value;
            }
        }

         /// <summary>
         /// Guid columns read through GetGuidValue instead of GetFieldValue, here and for
         /// ApplicationId.
         /// </summary>
         [IgnoreDataMember]
        public Guid? ApplicationServerId
        {
            get
            {
                return GetGuidValue("applicationserverid");
            }
            set
            {
                this["applicationserverid"] = value;
            }
        }

         [IgnoreDataMember]
        public Boolean? Inactive
        {
            get
            {
                return GetFieldValue<Boolean?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

         [IgnoreDataMember]
        public string CreatedByUser
        {
            get
            {
                return GetFieldValue<string>("createdbyuser");
            }
            set
            {
                this["createdbyuser"] = value;
            }
        }

         [IgnoreDataMember]
        public string ProductVersion
        {
            get
            {
                return GetFieldValue<string>("productversion");
            }
            set
            {
                this["productversion"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? MajorVersion
        {
            get
            {
                return GetFieldValue<Int32?>("majorversion");
            }
            set
            {
                this["majorversion"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? MinorVersion
        {
            get
            {
                return GetFieldValue<Int32?>("minorversion");
            }
            set
            {
                this["minorversion"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? RevisionNumber
        {
            get
            {
                return GetFieldValue<Int32?>("revisionnumber");
            }
            set
            {
                this["revisionnumber"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? HotfixNumber
        {
            get
            {
                return GetFieldValue<Int32?>("hotfixnumber");
            }
            set
            {
                this["hotfixnumber"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? BuildNumber
        {
            get
            {
                return GetFieldValue<Int32?>("buildnumber");
            }
            set
            {
                this["buildnumber"] = value;
            }
        }

         [IgnoreDataMember]
        public Int32? WebsitePort
        {
            get
            {
                return GetFieldValue<Int32?>("websiteport");
            }
            set
            {
                this["websiteport"] = value;
            }
        }

         [IgnoreDataMember]
        public string WebsiteName
        {
            get
            {
                return GetFieldValue<string>("websitename");
            }
            set
            {
                this["websitename"] = value;
            }
        }

         [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get
            {
                return GetGuidValue("applicationid");
            }
            set
            {
                this["applicationid"] = value;
            }
        }

         [IgnoreDataMember]
        public string AppPoolUsername
        {
            get
            {
                return GetFieldValue<string>("apppoolusername");
            }
            set
            {
                this["apppoolusername"] = value;
            }
        }
        #endregion

        #region Properties - HasChanged
        /// <summary>
        /// Each HasChanged property asks the base HasChanged about its own column; XmlIgnore keeps
        /// these computed flags out of XML output.
        /// </summary>
        [XmlIgnore]
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }

        [XmlIgnore]
        public Boolean AppPoolNameHasChanged
        {
            get { return HasChanged("apppoolname"); }
        }

        [XmlIgnore]
        public Boolean LocalUrlHasChanged
        {
            get { return HasChanged("localurl"); }
        }

        [XmlIgnore]
        public Boolean ApplicationServerIdHasChanged
        {
            get { return HasChanged("applicationserverid"); }
        }

        [XmlIgnore]
        public Boolean InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        [XmlIgnore]
        public Boolean CreatedByUserHasChanged
        {
            get { return HasChanged("createdbyuser"); }
        }

        [XmlIgnore]
        public Boolean ProductVersionHasChanged
        {
            get { return HasChanged("productversion"); }
        }

        [XmlIgnore]
        public Boolean MajorVersionHasChanged
        {
            get { return HasChanged("majorversion"); }
        }

        [XmlIgnore]
        public Boolean MinorVersionHasChanged
        {
            get { return HasChanged("minorversion"); }
        }

        [XmlIgnore]
        public Boolean RevisionNumberHasChanged
        {
            get { return HasChanged("revisionnumber"); }
        }

        [XmlIgnore]
        public Boolean HotfixNumberHasChanged
        {
            get { return HasChanged("hotfixnumber"); }
        }

        [XmlIgnore]
        public Boolean BuildNumberHasChanged
        {
            get { return HasChanged("buildnumber"); }
        }

        [XmlIgnore]
        public Boolean WebsitePortHasChanged
        {
            get { return HasChanged("websiteport"); }
        }

        [XmlIgnore]
        public Boolean WebsiteNameHasChanged
        {
            get { return HasChanged("websitename"); }
        }

        [XmlIgnore]
        public Boolean ApplicationIdHasChanged
        {
            get { return HasChanged("applicationid"); }
        }

        [XmlIgnore]
        public Boolean AppPoolUsernameHasChanged
        {
            get { return HasChanged("apppoolusername"); }
        }

        #endregion
        #region Properties - PreviousValues
        /// <summary>
        /// Previous values come from the base by column name; Guid columns use GetPreviousGuidValue
        /// to match their current-value getters.
        /// </summary>
        [XmlIgnore]
        public string NameOldValue
        {
            get { return GetPreviousFieldValue<string>("name"); }
        }

        [XmlIgnore]
        public string AppPoolNameOldValue
        {
            get { return GetPreviousFieldValue<string>("apppoolname"); }
        }

        [XmlIgnore]
        public string LocalUrlOldValue
        {
            get { return GetPreviousFieldValue<string>("localurl"); }
        }

        [XmlIgnore]
        public Guid? ApplicationServerIdOldValue
        {
            get { return GetPreviousGuidValue("applicationserverid"); }
        }

        [XmlIgnore]
        public Boolean? InactiveOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }

        [XmlIgnore]
        public string CreatedByUserOldValue
        {
            get { return GetPreviousFieldValue<string>("createdbyuser"); }
        }

        [XmlIgnore]
        public string ProductVersionOldValue
        {
            get { return GetPreviousFieldValue<string>("productversion"); }
        }

        [XmlIgnore]
        public Int32? MajorVersionOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("majorversion"); }
        }

        [XmlIgnore]
        public Int32? MinorVersionOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("minorversion"); }
        }

        [XmlIgnore]
        public Int32? RevisionNumberOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("revisionnumber"); }
        }

        [XmlIgnore]
        public Int32? HotfixNumberOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("hotfixnumber"); }
        }

        [XmlIgnore]
        public Int32? BuildNumberOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("buildnumber"); }
        }

        [XmlIgnore]
        public Int32? WebsitePortOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("websiteport"); }
        }

        [XmlIgnore]
        public string WebsiteNameOldValue
        {
            get { return GetPreviousFieldValue<string>("websitename"); }
        }

        [XmlIgnore]
        public Guid? ApplicationIdOldValue
        {
            get { return GetPreviousGuidValue("applicationid"); }
        }

        [XmlIgnore]
        public string AppPoolUsernameOldValue
        {
            get { return GetPreviousFieldValue<string>("apppoolusername"); }
        }

        #endregion

        /// <summary>
        /// As on WebApplication, these ShouldSerialize methods let XmlSerializer omit each nullable
        /// column when it holds null.
        /// </summary>
        public Boolean ShouldSerializeApplicationServerId()
        {
            return this.ApplicationServerId.HasValue;
        }

        public Boolean ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }

        public Boolean ShouldSerializeMajorVersion()
        {
            return this.MajorVersion.HasValue;
        }

        public Boolean ShouldSerializeMinorVersion()
        {
            return this.MinorVersion.HasValue;
        }

        public Boolean ShouldSerializeRevisionNumber()
        {
            return this.RevisionNumber.HasValue;
        }

        public Boolean ShouldSerializeHotfixNumber()
        {
            return this.HotfixNumber.HasValue;
        }

        public Boolean ShouldSerializeBuildNumber()
        {
            return this.BuildNumber.HasValue;
        }

        public Boolean ShouldSerializeWebsitePort()
        {
            return this.WebsitePort.HasValue;
        }

        public Boolean ShouldSerializeApplicationId()
        {
            return this.ApplicationId.HasValue;
        }

        #region References
        #region ApplicationServerId

        /// <summary>
        /// Display name of the referenced application server. The base stores and tracks it under
        /// the applicationserverid column rather than as a column of its own, and it is kept out of
        /// both XML and data contract output.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ApplicationServerIdName
        {
            get { return GetReferenceFieldValueName("applicationserverid"); }
            set { SetReferenceFieldValueName("applicationserverid", value); }
        }

        [XmlIgnore]
        public Boolean ApplicationServerIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("applicationserverid"); }
        }

        [XmlIgnore]
        public string ApplicationServerIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("applicationserverid"); }
        }
        #endregion
        #endregion

        #region Retrieve Queries
        /// <summary>
        /// Builds the query for one record by key. Without formatted data only the GetFields
        /// columns are read. With formatted data the full column list is added, and
        /// applicationserver is left-joined on applicationserverid under the alias
        /// applicationserverapplicationserverid, with its name column coming back as
        /// applicationserverid_cwname.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                dataQuery.AddThisTableFields(GetAllFields());
                dataQuery.Fields.Add(new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname"));
                // A left join keeps the web application row even when no applicationserver row
                // matches; the joined name then has no value.
                dataQuery.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid");
            }

            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        /// <summary>
        /// Lists records with the server name always joined in, reading only the GetFields columns.
        /// Unlike the request-based overload, it sets no paging, sorting or condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Fields = { new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname") }
            };

            dataQuery.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid");
            return dataQuery;

        }

        /// <summary>
        /// Builds the list query from a request, starting from the full column list. The server
        /// name is joined in only when IncludeFormattedData is true; a null flag counts as false.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };


            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                dataQuery.Fields.Add(new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname"));
                dataQuery.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid");
            }

            // When UsePaging is true, PageNumber and RecordsPerPage must both have values, because
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace whatever orders the query already holds; a null or empty
            // list leaves them untouched.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }

            // The key is always appended last, descending, so rows that tie on the caller's sort
            // still come back in a fixed order. Example: sorting by name ascending gives name
            // ascending, then webapplicationid descending. With no sort options, the key is the
            // only order this method adds.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Descending);

            return dataQuery;
        }
        #endregion

        #region Additional Code
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 600);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AppPoolName, "AppPoolName", "Validation", 600);
            ParameterHandler.ThrowIfMaxLengthExceed(this.LocalUrl, "LocalUrl", "Validation", 8000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.CreatedByUser, "CreatedByUser", "Validation", 600);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ProductVersion, "ProductVersion", "Validation", 40);
            ParameterHandler.ThrowIfMaxLengthExceed(this.WebsiteName, "WebsiteName", "Validation", 200);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AppPoolUsername, "AppPoolUsername", "Validation", 600);
        }



        /// <summary>
        /// Deserialization skips the constructor, so the base table and key names are restored here
        /// before members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// These auto-properties are not stored under any column key, and because they carry no
        /// DataMember they are not part of the data contract. NewRecord is set by the caller, and
        /// ValidateRecord demands the app pool credentials only when it is true.
        /// </summary>
        public bool NewRecord { get; set; }

        public string AppPoolPassword { get; set; }

        public bool Installed { get; set; }

        public TimeSpan AppPoolRecycleTime { get; set; }

        /// <summary>
        /// Joins Name and the referenced server's display name with a single space through the "{0}
        /// {1}" pattern.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return "{0} {1}".FormatSelf(this.Name, this.ApplicationServerIdName);
            }
        }

        /// <summary>
        /// Record-level checks run before the base create validation, so they are evaluated before
        /// any base check.
        /// </summary>
        internal override void ValidateForCreate()
        {
            this.ValidateRecord();
            base.ValidateForCreate();
        }

        /// <summary>
        /// Update applies the same record-level checks as create, ahead of the base update
        /// validation.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            this.ValidateRecord();
            base.ValidateForUpdate();
        }

        /// <summary>
        /// Delete skips ValidateRecord, so only the base checks apply.
        /// </summary>
        internal override void ValidateForDelete()
        {
            base.ValidateForDelete();
        }

        /// <summary>
        /// Only the timestamp values for the operation are set here; userId and userFullName are
        /// not used.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            this.SetTimeStampValues(operation);
        }

        /// <summary>
        /// Required on every create and update: a non-empty Name, WebsiteName and LocalUrl, a
        /// WebsitePort that passes ThrowIfNotPositive, and an ApplicationServerId that passes
        /// ThrowIfGuidEmpty. The checks run in this order, so the first one that throws decides the
        /// error the caller sees.
        /// </summary>
        public void ValidateRecord()
        {
            ParameterHandler.ThrowIfEmpty(this.Name, "name", "Validation");
            ParameterHandler.ThrowIfEmpty(this.WebsiteName, "WebsiteName", "Validation");
            ParameterHandler.ThrowIfNotPositive(this.WebsitePort, "WebsitePort", "Validation");
            ParameterHandler.ThrowIfEmpty(this.LocalUrl, "LocalUrl", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(this.ApplicationServerId, "ApplicationServerId", "Validation");

            // App pool credentials are demanded only when NewRecord is true; otherwise
            // AppPoolUsername and AppPoolPassword may be empty.
            if (this.NewRecord)
            {
                ParameterHandler.ThrowIfEmpty(this.AppPoolUsername, "AppPoolUsername", "Validation");
                ParameterHandler.ThrowIfEmpty(this.AppPoolPassword, "AppPoolPassword", "Validation");
            }
        }

        #endregion

    }


}
