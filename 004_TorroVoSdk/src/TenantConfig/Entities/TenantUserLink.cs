/*
 * Maps the systemuserenvironment table, whose rows link a systemuser to an environment and carry
 * an inactive flag. As in TenantUser, values live in the BusinessData field store. Besides the two
 * Guid ids, the entity keeps a display name for each reference through the base reference-name
 * helpers. The query builders can left-join the environment and systemuser tables to fetch those
 * names: always for the unfiltered list, and only on request for the by-id and paged queries.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract()]
    public class TenantUserLink : BusinessData
    {
        public const string DatabaseTableName = "systemuserenvironment";
        public const string DatabasePrimaryKeyName = "systemuserenvironmentid";

        /// <summary>
        /// Minimal select list of key, both ids and inactive; GetAllFields adds only createdon and
        /// modifiedon.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "environmentid",
                "inactive",
                "systemuserid",
            };
        }

        private string[] GetAllFields()
        {
            return new string[]
                        {
                            "createdon",
                            "environmentid",
                            "inactive",
                            "modifiedon",
                            DatabasePrimaryKeyName,
                            "systemuserid",
                        };
        }
        public TenantUserLink() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Entity Fields

         /// <summary>
         /// Guid ids are read through GetGuidValue rather than GetFieldValue, and their old values
         /// through GetPreviousGuidValue.
         /// </summary>
         [IgnoreDataMember]
        public Guid? EnvironmentId
        {
            get { return GetGuidValue("environmentid"); }
            set { this["environmentid"] = value; }
        }

         [IgnoreDataMember]
        public Guid? SystemUserId
        {
            get { return GetGuidValue("systemuserid"); }
            set { this["systemuserid"] = value; }
        }

         [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }

        #endregion

        #region Definition
        #region Entity Fields
        #endregion
        #region Field Change and Old Value Properties
        [System.Xml.Serialization.XmlIgnore]
        public bool EnvironmentIdHasChanged
        {
            get { return HasChanged("environmentid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SystemUserIdHasChanged
        {
            get { return HasChanged("systemuserid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? EnvironmentIdOldValue
        {
            get { return GetPreviousGuidValue("environmentid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? SystemUserIdOldValue
        {
            get { return GetPreviousGuidValue("systemuserid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Boolean? InactiveOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }
        #endregion

        #region ShouldSerialize Methods (For Xml Serializer)
        public bool ShouldSerializeEnvironmentId() { return EnvironmentId.HasValue; }
        public bool ShouldSerializeSystemUserId() { return SystemUserId.HasValue; }
        /// <summary>
        /// A null id or flag is left out of XmlSerializer output.
        /// </summary>
        public bool ShouldSerializeInactive() { return Inactive.HasValue; }
        #endregion

        #region Reference Fields

        #region Reference Fields Definition

        /// <summary>
        /// Name of the referenced environment, stored apart from the id itself. It is marked both
        /// XmlIgnore and IgnoreDataMember, so neither serializer carries it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string EnvironmentIdName
        {
            get { return GetReferenceFieldValueName("environmentid"); }
            set { SetReferenceFieldValueName("environmentid", value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get { return GetReferenceFieldValueName("systemuserid"); }
            set { SetReferenceFieldValueName("systemuserid", value); }
        }

        /// <summary>
        /// Reports whether the reference name has changed, which is tracked separately from
        /// EnvironmentIdHasChanged on the id.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnvironmentIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("environmentid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SystemUserIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("systemuserid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string EnvironmentIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("environmentid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string SystemUserIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("systemuserid"); }
        }


        #endregion

        #endregion
        #endregion


        #region Query Methods

        /// <summary>
        /// Without formatted data this is a plain key lookup on the minimal columns. With it, the
        /// full column list is added along with environment displayname and systemuser username.
        /// Each name comes from a left join whose alias, such as environmentenvironmentid, is also
        /// the second argument of its DataField, so the two must be changed together. A left join
        /// keeps the link row even when the environment or user row is missing, and the name column
        /// is then null.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.AddRange( new DataField[] {
                    new DataField("displayname", "environmentenvironmentid", "environmentid_cwname"),
                    new DataField ("username", "systemusersystemuserid", "systemuserid_cwname"),                        
                }) ;
                // Joins environment on environmentid under the alias environmentenvironmentid,
                // which the displayname field above refers to.
                query.AddThisTableRelationship("environment", "environmentid", "environmentid", JoinOperator.LeftJoin, "environmentenvironmentid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "systemuserid", JoinOperator.LeftJoin, "systemusersystemuserid");
            }

            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal,
                id);

            return query;
        }

        /// <summary>
        /// Unlike the by-id and paged builders, this list query always adds both joins and both
        /// name columns, and it adds no condition or order.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.Fields.AddRange(new DataField[] {
                    new DataField("displayname", "environmentenvironmentid", "environmentid_cwname"),
                    new DataField ("username", "systemusersystemuserid", "systemuserid_cwname"),                        
                }) ;
            query.AddThisTableRelationship("environment", "environmentid", "environmentid", JoinOperator.LeftJoin, "environmentenvironmentid");
            query.AddThisTableRelationship("systemuser", "systemuserid", "systemuserid", JoinOperator.LeftJoin, "systemusersystemuserid");
            
            return query;
        }

        /// <summary>
        /// An IncludeFormattedData left null counts as false, so the joins are added only when it
        /// is explicitly true. When UsePaging is set, PageNumber and RecordsPerPage must both have
        /// values.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            var includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();
            
            if (includeFormattedData)
            {
                query.Fields.AddRange(new DataField[] {
                    new DataField("displayname", "environmentenvironmentid", "environmentid_cwname"),
                    new DataField ("username", "systemusersystemuserid", "systemuserid_cwname"),                        
                }) ;
                query.AddThisTableRelationship("environment", "environmentid", "environmentid", JoinOperator.LeftJoin, "environmentenvironmentid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "systemuserid", JoinOperator.LeftJoin, "systemusersystemuserid");
            }
            #region Paging

            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            #endregion

            #region Sorting

            // Caller orders replace existing ones, and systemuserenvironmentid ascending is always
            // appended as the final tie-break.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            #endregion

            return query;
        }
        #endregion


        #region Workflow Logic

        /// <summary>
        /// Deserialization does not run the constructor, so the table and key names are set here
        /// before members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        /// <summary>
        /// Only timestamps are updated for the given operation; userId and userFullName are
        /// ignored.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
           
            this.SetTimeStampValues(operation);
        }
    }
}
