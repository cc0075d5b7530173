/*
 * Holds a cacheable flat copy of a documentsectionquestionapplicationaccess row: application id,
 * edit flag and document section question id. SetValue fills it one column at a time, and
 * ToBusinessData copies it into a DocumentSectionQuestionApplicationAccessRecord. The cache groups
 * entries by ApplicationId. The queries draw their columns from the record class.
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
    /// SystemEntities.DocumentSectionQuestionApplicationAccess class, inherits CachedInstance
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentSectionQuestionApplicationAccess : CachedInstance, ICacheData
    {
        #region Constants

        public new const string DatabaseTableName = "documentsectionquestionapplicationaccess";
        public new const string DatabasePrimaryKeyName = "documentsectionquestionapplicationaccessid";

        #endregion

        #region Interface Abstract Methods

        /// <summary>
        /// Name is always empty and StoreByName is false. Group 1 is the application id, and a null
        /// id maps to Guid.Empty.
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
        public DocumentSectionQuestionApplicationAccess(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Field Properties

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public bool? CanEdit { get; set; }

        [DataMember]
        public Guid? DocumentSectionQuestionId { get; set; }

        #endregion

        #region Interface Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Restricts the query to the row whose primary key equals id. Here the condition uses
            // ConditionOperatorType.Equal, where the sibling classes use Eq.
            var query = new DataQuery(DatabaseTableName, DocumentSectionQuestionApplicationAccessRecord.GetFieldNames()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // The includeInactive argument is not used, so the query lists every row.
            var query = new DataQuery(DatabaseTableName, DocumentSectionQuestionApplicationAccessRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            
            return query;
        }
        
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property unchanged.
            if (value == null) return;

            // Field names are lower-cased before matching, and unknown names are dropped. The
            // CanEdit unboxing throws for any type other than bool.
            switch (field.ToLower())
            {
                case "applicationid":
                    ApplicationId = ToGuid(value);
                    break;
                case "canedit":
                    CanEdit = (bool?) value;
                    break;
                case "documentsectionquestionid":
                    DocumentSectionQuestionId = ToGuid(value);
                    break;
                case "documentsectionquestionapplicationaccessid":
                    // Sets DataId and Id from the key. .Value throws if ToGuid yields no value.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes the three properties into a new record, adding the key only for a non-empty
        /// DataId. The as cast returns null for an incompatible T.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var bo = new DocumentSectionQuestionApplicationAccessRecord();
            bo["applicationid"] = ApplicationId;
            bo["canedit"] = CanEdit;
            bo["documentsectionquestionid"] = DocumentSectionQuestionId;
            if (DataId != Guid.Empty) bo["documentsectionquestionapplicationaccessid"] = DataId;
            return bo as T;
        }

        #endregion
    }
}
