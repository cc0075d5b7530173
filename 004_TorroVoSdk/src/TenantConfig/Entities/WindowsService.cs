/*
 * Maps a Windows service record onto the "windowsservice" table through the BusinessData base,
 * with each typed property reading and writing the base record under a lowercase column key.
 * Alongside the current values it exposes per-column change tracking, XML serialization hints that
 * drop null values, and the related application server's name. Its query builders select this
 * table's columns and left-join the applicationserver table to bring in that server's name. Create
 * and update validation runs ValidateRecord before the base checks, and a few plain properties
 * carry caller-side state that the record never stores.
 */
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class WindowsService : BusinessData
    {
        public const string DatabaseTableName = "windowsservice";
        public const string DatabasePrimaryKeyName = "windowsserviceid";
        
        /// <summary>
        /// Columns selected by RetriveByIdQuery and RetriveMultipleQuery; every key an accessor
        /// below uses appears here, so adding a property means adding its key too, or those queries
        /// will not fill it.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                "windowsserviceid",
                "applicationid",
                "applicationserverid",
                "buildnumber",
                "createdbyuser",
                "hotfixnumber",
                "inactive",
                "majorversion",
                "minorversion",
                "name",
                "productversion",
                "revisionnumber",
                "serviceaccount",
                "serviceexename",
                "startautomatically",
            };
        }

        /// <summary>
        /// The GetFields columns plus createdon and modifiedon, in alphabetical order; the
        /// request-based list query always selects these, and the by-id query adds them when
        /// formatted data is requested.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "applicationid",
                "applicationserverid",
                "buildnumber",
                "createdbyuser",
                "createdon",
                "hotfixnumber",
                "inactive",
                "majorversion",
                "minorversion",
                "modifiedon",
                "name",
                "productversion",
                "revisionnumber",
                "serviceaccount",
                "serviceexename",
                "startautomatically",
                "windowsserviceid",
            };
        }

        /// <summary>
        /// Gives the base its table and key names; deserialization creates the object without this
        /// constructor, which is why OnDeserializing sets the same two names again.
        /// </summary>
        public WindowsService() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }



        /// <summary>
        /// IgnoreDataMember keeps each column property out of data-contract serialization, while
        /// XmlSerializer still writes these public read-write properties; the value itself lives in
        /// the base record under the column key.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// Must be a non-empty Guid for ValidateRecord to pass; it is also the column every query
        /// joins on to fetch the server's name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationServerId
        {
            get { return GetGuidValue("applicationserverid"); }
            set { this["applicationserverid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string CreatedByUser
        {
            get { return GetFieldValue<string>("createdbyuser"); }
            set { this["createdbyuser"] = value; }
        }

        [IgnoreDataMember]
        public string ProductVersion
        {
            get { return GetFieldValue<string>("productversion"); }
            set { this["productversion"] = value; }
        }

        [IgnoreDataMember]
        public int? MajorVersion
        {
            get { return GetFieldValue<int?>("majorversion"); }
            set { this["majorversion"] = value; }
        }

        [IgnoreDataMember]
        public int? MinorVersion
        {
            get { return GetFieldValue<int?>("minorversion"); }
            set { this["minorversion"] = value; }
        }

        [IgnoreDataMember]
        public int? RevisionNumber
        {
            get { return GetFieldValue<int?>("revisionnumber"); }
            set { this["revisionnumber"] = value; }
        }

        [IgnoreDataMember]
        public int? HotfixNumber
        {
            get { return GetFieldValue<int?>("hotfixnumber"); }
            set { this["hotfixnumber"] = value; }
        }

        [IgnoreDataMember]
        public int? BuildNumber
        {
            get { return GetFieldValue<int?>("buildnumber"); }
            set { this["buildnumber"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get { return GetGuidValue("applicationid"); }
            set { this["applicationid"] = value; }
        }

        [IgnoreDataMember]
        public bool? StartAutomatically
        {
            get { return GetFieldValue<bool?>("startautomatically"); }
            set { this["startautomatically"] = value; }
        }

        [IgnoreDataMember]
        public string ServiceExeName
        {
            get { return GetFieldValue<string>("serviceexename"); }
            set { this["serviceexename"] = value; }
        }

        [IgnoreDataMember]
        public string ServiceAccount
        {
            get { return GetFieldValue<string>("serviceaccount"); }
            set { this["serviceaccount"] = value; }
        }

        /// <summary>
        /// Each HasChanged property asks the base whether the value under its column key has
        /// changed; the keys must match the accessors above, and XmlIgnore keeps these out of XML.
        /// </summary>
        [XmlIgnore]
        public bool NameHasChanged
        {
            get { return HasChanged("name"); }
        }
        
        [XmlIgnore]
        public bool ApplicationServerIdHasChanged
        {
            get { return HasChanged("applicationserverid"); }
        }
        
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        
        [XmlIgnore]
        public bool CreatedByUserHasChanged
        {
            get { return HasChanged("createdbyuser"); }
        }
        
        [XmlIgnore]
        public bool ProductVersionHasChanged
        {
            get { return HasChanged("productversion"); }
        }
        
        [XmlIgnore]
        public bool MajorVersionHasChanged
        {
            get { return HasChanged("majorversion"); }
        }
        
        [XmlIgnore]
        public bool MinorVersionHasChanged
        {
            get { return HasChanged("minorversion"); }
        }
        
        [XmlIgnore]
        public bool RevisionNumberHasChanged
        {
            get { return HasChanged("revisionnumber"); }
        }
        
        [XmlIgnore]
        public bool HotfixNumberHasChanged
        {
            get { return HasChanged("hotfixnumber"); }
        }
        
        [XmlIgnore]
        public bool BuildNumberHasChanged
        {
            get { return HasChanged("buildnumber"); }
        }
        
        [XmlIgnore]
        public bool ApplicationIdHasChanged
        {
            get { return HasChanged("applicationid"); }
        }
        
        [XmlIgnore]
        public bool StartAutomaticallyHasChanged
        {
            get { return HasChanged("startautomatically"); }
        }
        
        [XmlIgnore]
        public bool ServiceExeNameHasChanged
        {
            get { return HasChanged("serviceexename"); }
        }
        
        [XmlIgnore]
        public bool ServiceAccountHasChanged
        {
            get { return HasChanged("serviceaccount"); }
        }



        /// <summary>
        /// Each OldValue property returns the value held under its column key before the current
        /// one; Guid columns are read through GetPreviousGuidValue, just as the current values use
        /// GetGuidValue.
        /// </summary>
        [XmlIgnore]
        public string NameOldValue
        {
            get { return GetPreviousFieldValue<string>("name"); }
        }
        
        [XmlIgnore]
        public Guid? ApplicationServerIdOldValue
        {
            get { return GetPreviousGuidValue("applicationserverid"); }
        }
        
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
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
        public int? MajorVersionOldValue
        {
            get { return GetPreviousFieldValue<int?>("majorversion"); }
        }
        
        [XmlIgnore]
        public int? MinorVersionOldValue
        {
            get { return GetPreviousFieldValue<int?>("minorversion"); }
        }
        
        [XmlIgnore]
        public int? RevisionNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("revisionnumber"); }
        }
        
        [XmlIgnore]
        public int? HotfixNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("hotfixnumber"); }
        }
        
        [XmlIgnore]
        public int? BuildNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("buildnumber"); }
        }
        
        [XmlIgnore]
        public Guid? ApplicationIdOldValue
        {
            get { return GetPreviousGuidValue("applicationid"); }
        }
        
        [XmlIgnore]
        public bool? StartAutomaticallyOldValue
        {
            get { return GetPreviousFieldValue<bool?>("startautomatically"); }
        }
        
        [XmlIgnore]
        public string ServiceExeNameOldValue
        {
            get { return GetPreviousFieldValue<string>("serviceexename"); }
        }
        
        [XmlIgnore]
        public string ServiceAccountOldValue
        {
            get { return GetPreviousFieldValue<string>("serviceaccount"); }
        }


        
        /// <summary>
        /// XmlSerializer calls a public ShouldSerialize method named after a property before
        /// writing that property; these return false while the nullable value is null, so an unset
        /// ApplicationServerId, for example, is left out of the XML rather than written empty.
        /// </summary>
        public bool ShouldSerializeApplicationServerId()
        {
            return this.ApplicationServerId.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }
        public bool ShouldSerializeMajorVersion()
        {
            return this.MajorVersion.HasValue;
        }
        public bool ShouldSerializeMinorVersion()
        {
            return this.MinorVersion.HasValue;
        }
        public bool ShouldSerializeRevisionNumber()
        {
            return this.RevisionNumber.HasValue;
        }
        public bool ShouldSerializeHotfixNumber()
        {
            return this.HotfixNumber.HasValue;
        }
        public bool ShouldSerializeBuildNumber()
        {
            return this.BuildNumber.HasValue;
        }
        public bool ShouldSerializeApplicationId()
        {
            return this.ApplicationId.HasValue;
        }
        public bool ShouldSerializeStartAutomatically()
        {
            return this.StartAutomatically.HasValue;
        }




        /// <summary>
        /// The related server's name is kept through the base reference-name helpers under the
        /// applicationserverid key, not as a column of this table; it is excluded from both
        /// serializers and has its own change and old-value properties below.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ApplicationServerIdName
        {
            get { return GetReferenceFieldValueName("applicationserverid"); }
            set { SetReferenceFieldValueName("applicationserverid", value); }
        }

        [XmlIgnore]
        public bool ApplicationServerIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("applicationserverid"); }
        }
        [XmlIgnore]
        public string ApplicationServerIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("applicationserverid"); }
        }
        /// <summary>
        /// With includeFormattedData false this selects only the GetFields columns; when true it
        /// also adds the GetAllFields columns and the joined server name, so the same id can come
        /// back with different column sets.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                // Reads name from the join aliased applicationserverapplicationserverid and
                // returns it as applicationserverid_cwname; this alias must match the one in the
                // relationship on the next line.
                query.Fields.Add(new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname"));
                // Left join on applicationserverid, so a service with no matching server row still
                // comes back, just without a server name.
                query.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid", false);
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Unlike RetriveByIdQuery, this always adds the joined server name. It selects only the
        /// GetFields columns, so createdon and modifiedon are not returned, and it applies no
        /// filter or order.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Fields =
                {
                    new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname"),
                }
            };

            query.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid", false);
            return query;
        }

        /// <summary>
        /// Request-driven list query: it starts from GetAllFields, adds the server join only on
        /// request, applies paging and then sorting, and finally appends the primary-key order.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // A null IncludeFormattedData counts as false and leaves the server join out.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("name", "applicationserverapplicationserverid", "applicationserverid_cwname"));
                query.AddThisTableRelationship("applicationserver", "applicationserverid", "applicationserverid", JoinOperator.LeftJoin, "applicationserverapplicationserverid", false);
            }

            // When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
            // reading Value on a null one throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the existing orders rather than adding to them; null
                // or empty options keep whatever orders the query already had.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is appended last in every case, so it only breaks ties: sorting by
            // name with two services named Agent returns them by ascending windowsserviceid,
            // giving the same order on every page request.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            return query;
        }

        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 600);
            ParameterHandler.ThrowIfMaxLengthExceed(this.CreatedByUser, "CreatedByUser", "Validation", 600);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ProductVersion, "ProductVersion", "Validation", 40);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ServiceExeName, "ServiceExeName", "Validation", 400);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ServiceAccount, "ServiceAccount", "Validation", 600);
        }

        /// <summary>
        /// Data-contract deserialization creates the object without running its constructors, so
        /// the table and key names the constructor would pass to the base are restored here before
        /// members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// For both create and update, ValidateRecord runs first, so its required-field errors are
        /// raised before any base validation.
        /// </summary>
        internal override void ValidateForCreate()
        {
            ValidateRecord();
            base.ValidateForCreate();
        }

        internal override void ValidateForUpdate()
        {
            ValidateRecord();
            base.ValidateForUpdate();
        }

        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            this.SetTimeStampValues(operation);
        }

        /// <summary>
        /// Every save needs a non-empty Name and a non-empty ApplicationServerId Guid; the service
        /// account and password are checked only when NewRecord is true.
        /// </summary>
        public void ValidateRecord()
        {
            ParameterHandler.ThrowIfEmpty(this.Name, "name", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(this.ApplicationServerId, "ApplicationServerId", "Validation");
            if (this.NewRecord)
            {
                ParameterHandler.ThrowIfEmpty(this.ServiceAccount, "ServiceUsername", "Validation");
                ParameterHandler.ThrowIfEmpty(this.ServicePassword, "ServicePassword", "Validation");
            }
        }

        /// <summary>
        /// These four are plain properties, not record fields: no query loads them, so the caller
        /// sets them. ValidateRecord reads NewRecord and ServicePassword.
        /// </summary>
        public bool NewRecord { get; set; }
        public bool Installed { get; set; }
        public bool Removed { get; set; }
        public string ServicePassword { get; set; }

        /// <summary>
        /// Joins Name and ApplicationServerIdName with one space, so Scheduler and App01 give
        /// "Scheduler App01"; the server part is whatever ApplicationServerIdName holds at that
        /// moment.
        /// </summary>
        public string DisplayName => "{0} {1}".FormatSelf(this.Name, this.ApplicationServerIdName);
    }
}
