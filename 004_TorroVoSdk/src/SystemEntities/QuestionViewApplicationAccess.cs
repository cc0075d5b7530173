/*
 * Holds a cacheable flat copy of a questionviewapplicationaccess row: application id, update flag
 * and question view id. SetValue assigns the properties from loaded columns, and ToBusinessData
 * writes them into a QuestionViewApplicationAccessRecord. The cache groups entries by
 * ApplicationId. Its flag column is canupdate, where the sibling access classes use canedit.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// SystemEntities.QuestionViewApplicationAccess class, inherits CachedInstance
    /// </summary>
    [Serializable]
    [DataContract]
    public class QuestionViewApplicationAccess : CachedInstance, ICacheData
    {
        #region Constants

        public new const string DatabaseTableName = "questionviewapplicationaccess";
        public new const string DatabasePrimaryKeyName = "questionviewapplicationaccessid";

        #endregion

        #region Interface Abstract Methods

        /// <summary>
        /// Caching is by group 1 only, which is the application id. A null ApplicationId falls into
        /// the Guid.Empty group.
        /// </summary>
        public string Name => "";
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public Guid CacheGroupId1 => ApplicationId.GetValueOrDefault();
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        #endregion

        #region Class Constructor
        public QuestionViewApplicationAccess(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Field Properties

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public bool? CanUpdate { get; set; }

        [DataMember]
        public Guid? QuestionViewId { get; set; }

        #endregion

        #region Interface Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects one row where primary key equals id, with the record class's columns.
            var query = new DataQuery(DatabaseTableName, QuestionViewApplicationAccessRecord.GetFieldNames()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Eq, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // The includeInactive argument is ignored, so all rows are requested.
            var query = new DataQuery(DatabaseTableName, QuestionViewApplicationAccessRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            
            return query;
        }
        
        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so the property is left as it was.
            if (value == null) return;

            // Case-insensitive matching, and fields other than these four are ignored. CanUpdate
            // expects a boxed bool, or the cast throws.
            switch (field.ToLower())
            {
                case "applicationid":
                    ApplicationId = ToGuid(value);
                    break;
                case "canupdate":
                    CanUpdate = (bool?) value;
                    break;
                case "questionviewid":
                    QuestionViewId = ToGuid(value);
                    break;
                case "questionviewapplicationaccessid":
                    // The key fills both DataId and Id. .Value throws if ToGuid yields no value.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies the properties into a new record. The key is written only when DataId is not
        /// Guid.Empty, and the cast yields null if T does not fit.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var bo = new QuestionViewApplicationAccessRecord();
            bo["applicationid"] = ApplicationId;
            bo["canupdate"] = CanUpdate;
            bo["questionviewid"] = QuestionViewId;
            if (DataId != Guid.Empty) bo["questionviewapplicationaccessid"] = DataId;
            return bo as T;
        }

        #endregion
    }
}
