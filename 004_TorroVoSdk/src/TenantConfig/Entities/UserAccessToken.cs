/*
 * Models a stored user access token row, with a user id and an expiry time, on top of
 * BusinessData. The typed properties read and write its field storage and change tracking by
 * column name. The constructor and the deserialization callback both set the base table and key
 * names, so an instance made either way points at the same table. Three query builders produce
 * DataQuery objects over the same three columns: one by id, one unfiltered, and one from a paged,
 * sortable request.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class UserAccessToken : BusinessData
    {
        /// <summary>
        /// Same strings as in UserAccessTokenProperties; the constructor and the deserialization
        /// callback both pass these to the base.
        /// </summary>
        public const string DatabaseTableName = "useraccesstoken";
        public const string DatabasePrimaryKeyName = "useraccesstokenid";

        private string[] GetFields()
        {
            return new string[] { DatabasePrimaryKeyName, Entities.UserAccessTokenProperties.ExpireOn, Entities.UserAccessTokenProperties.UserId };
        }

        /// <summary>
        /// Lists the same three columns as GetFields, in another order; it is used for the
        /// formatted-data path and for request-driven retrieval.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { Entities.UserAccessTokenProperties.ExpireOn, DatabasePrimaryKeyName, Entities.UserAccessTokenProperties.UserId };
        }

        public UserAccessToken() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Model Properties

        /// <summary>
        /// Excluded from data contract serialization; the getter and setter go through the base
        /// field store under the userid column.
        /// </summary>
        [IgnoreDataMember]
        public Guid? UserId
        {
            get
            {
                return GetGuidValue(Entities.UserAccessTokenProperties.UserId);
            }
            set
            {
                this[Entities.UserAccessTokenProperties.UserId] = value;
            }
        }

        [IgnoreDataMember]
        public DateTime? ExpireOn
        {
            get
            {
                return GetFieldValue<DateTime?>(Entities.UserAccessTokenProperties.ExpireOn);
            }
            set
            {
                this[Entities.UserAccessTokenProperties.ExpireOn] = value;
            }
        }

        /// <summary>
        /// Reports whether base change tracking saw the userid column altered; the OldValue
        /// properties read the prior value from the same tracking.
        /// </summary>
        [XmlIgnore]
        public bool UserIdHasChanged
        {
            get
            {
                return HasChanged(Entities.UserAccessTokenProperties.UserId);
            }
        }

        [XmlIgnore]
        public bool ExpireOnHasChanged
        {
            get
            {
                return HasChanged(Entities.UserAccessTokenProperties.ExpireOn);
            }
        }

        [XmlIgnore]
        public Guid? UserIdOldValue
        {
            get
            {
                return GetPreviousGuidValue(Entities.UserAccessTokenProperties.UserId);
            }
        }

        [XmlIgnore]
        public DateTime? ExpireOnOldValue
        {
            get
            {
                return GetPreviousFieldValue<DateTime?>(Entities.UserAccessTokenProperties.ExpireOn);
            }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize methods by name, so an unset UserId or ExpireOn is
        /// left out of XML output.
        /// </summary>
        public bool ShouldSerializeUserId()
        {
            return this.UserId.HasValue;
        }

        public bool ShouldSerializeExpireOn()
        {
            return this.ExpireOn.HasValue;
        }

        #endregion

        /// <summary>
        /// Selects the GetFields columns filtered to one primary key; includeFormattedData only
        /// adds the GetAllFields columns to the selection.
        /// </summary>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
            }

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Builds the GetFields query with an empty And filter and no conditions or paging.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            return query;
        }
        
        internal override Query.DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            // With UsePaging set, PageNumber and RecordsPerPage are read through Value, so both
            // must be supplied.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace any existing orders, while a null or empty list keeps
            // whatever orders the query already had.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // Add default sort order for data consistency
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            return query;
        }

        /// <summary>
        /// Data contract deserialization skips constructors, so the base table and key names are
        /// restored here before members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            base.BusinessObjectName = DatabaseTableName;
            base.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {

        }
    }
}
