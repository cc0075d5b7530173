/*
 * Holds a cacheable flat copy of a documentsectionapplicationaccess row: application id, edit flag
 * and document section id. SetValue fills it column by column, and ToBusinessData copies it into a
 * DocumentSectionApplicationAccessRecord. Unlike DocumentApplicationAccess, the cache groups these
 * entries by ApplicationId rather than by the section. The queries use the record class's column
 * list.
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
    /// SystemEntities.DocumentSectionApplicationAccess class, inherits CachedInstance
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentSectionApplicationAccess : CachedInstance, ICacheData
    {
        #region Constants

        public new const string DatabaseTableName = "documentsectionapplicationaccess";
        public new const string DatabasePrimaryKeyName = "documentsectionapplicationaccessid";

        #endregion

        #region Interface Abstract Methods

        /// <summary>
        /// Only group 1 is used, with the application id. Entries with a null ApplicationId share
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
        public DocumentSectionApplicationAccess(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Field Properties

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public bool? CanEdit { get; set; }

        [DataMember]
        public Guid? DocumentSectionId { get; set; }

        #endregion

        #region Interface Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Fetches one row by primary key equals id.
            var query = new DataQuery(DatabaseTableName, DocumentSectionApplicationAccessRecord.GetFieldNames()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Eq, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // The includeInactive argument is ignored, so every row is requested.
            var query = new DataQuery(DatabaseTableName, DocumentSectionApplicationAccessRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            
            return query;
        }
        
        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, and the property keeps its current value.
            if (value == null) return;

            // Lower-cased matching, so "CanEdit" and "canedit" both hit the same case, and
            // unrecognised fields do nothing. CanEdit requires a boxed bool, or the cast throws.
            switch (field.ToLower())
            {
                case "applicationid":
                    ApplicationId = ToGuid(value);
                    break;
                case "canedit":
                    CanEdit = (bool?) value;
                    break;
                case "documentsectionid":
                    DocumentSectionId = ToGuid(value);
                    break;
                case "documentsectionapplicationaccessid":
                    // The key sets DataId and Id together. .Value throws when ToGuid yields no
                    // value.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies the properties into a new record and writes the key only if DataId is not
        /// Guid.Empty. The result is null when T does not match the record type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var bo = new DocumentSectionApplicationAccessRecord();
            bo["applicationid"] = ApplicationId;
            bo["canedit"] = CanEdit;
            bo["documentsectionid"] = DocumentSectionId;
            if (DataId != Guid.Empty) bo["documentsectionapplicationaccessid"] = DataId;
            return bo as T;
        }

        #endregion
    }
}
