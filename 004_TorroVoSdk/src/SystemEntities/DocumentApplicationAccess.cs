/*
 * Holds a cacheable, flat copy of a documentapplicationaccess row, with plain properties instead
 * of an indexer. Loading code calls SetValue once per column to fill the copy, and ToBusinessData
 * turns it back into a DocumentApplicationAccessRecord. The ICacheData members make the cache
 * group entries by DocumentId. The queries borrow the record class's column list so both classes
 * request the same columns.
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
    /// SystemEntities.DocumentApplicationAccess class, inherits CachedInstance
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentApplicationAccess : CachedInstance, ICacheData
    {
        #region Constants

        public new const string DatabaseTableName = "documentapplicationaccess";
        public new const string DatabasePrimaryKeyName = "documentapplicationaccessid";

        #endregion

        #region Interface Abstract Methods

        /// <summary>
        /// Only group 1 is enabled, and it uses DocumentId. A null DocumentId becomes Guid.Empty,
        /// so all entries without a document fall into one shared group.
        /// </summary>
        public string Name => "";
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public Guid CacheGroupId1 => DocumentId.GetValueOrDefault();
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        #endregion

        #region Class Constructor
        public DocumentApplicationAccess(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Field Properties

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public bool? CanEdit { get; set; }

        [DataMember]
        public Guid? DocumentId { get; set; }

        #endregion

        #region Interface Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects the single row whose primary key equals id, with the record class's columns.
            var query = new DataQuery(DatabaseTableName, DocumentApplicationAccessRecord.GetFieldNames()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Eq, id);
            return query;
        }

        /// <summary>
        /// The includeInactive argument is not used, so every row is requested whatever is passed.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentApplicationAccessRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            
            return query;
        }
        
        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so the property keeps its earlier value, which on a new
            // instance is null.
            if (value == null) return;

            // Field names are compared in lower case, and any name not listed is silently ignored.
            // The CanEdit cast unboxes directly, so a value that is not a boxed bool throws
            // InvalidCastException.
            switch (field.ToLower())
            {
                case "applicationid":
                    ApplicationId = ToGuid(value);
                    break;
                case "canedit":
                    CanEdit = (bool?) value;
                    break;
                case "documentid":
                    DocumentId = ToGuid(value);
                    break;
                case "documentapplicationaccessid":
                    // The key sets both DataId and Id. If ToGuid yields no value, .Value throws
                    // InvalidOperationException.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies the three properties into a new record. The key is written only when DataId is
        /// not Guid.Empty, so an unsaved instance gets no key. The as cast returns null if T is not
        /// compatible with the record type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var bo = new DocumentApplicationAccessRecord();
            bo["applicationid"] = ApplicationId;
            bo["canedit"] = CanEdit;
            bo["documentid"] = DocumentId;
            if (DataId != Guid.Empty) bo["documentapplicationaccessid"] = DataId;
            return bo as T;
        }

        #endregion
    }
}
