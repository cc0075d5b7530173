/*
 * Holds a cacheable flat copy of a documentcategorysdequery row: category id, inactive flag, name
 * and query XML. SetValue fills it one column at a time from loaded data, and ToBusinessData
 * copies it into a DocumentCategorySdeQueryRecord. The cache groups entries by DocumentCategoryId.
 * The queries take their columns and the Inactive column name from the record class. This is the
 * only class in this group whose list query can leave out inactive rows.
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
    /// SystemEntities.DocumentCategorySdeQuery class, inherits CachedInstance
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentCategorySdeQuery : CachedInstance, ICacheData
    {
        #region Constants

        public new const string DatabaseTableName = "documentcategorysdequery";
        public new const string DatabasePrimaryKeyName = "documentcategorysdequeryid";
        public const string PrimaryFieldName = "name";

        #endregion

        #region Interface Abstract Methods

        /// <summary>
        /// StoreByName is false, so the Name property holds data but is not used as a cache key
        /// here. Group 1 is the category id, and a null id maps to Guid.Empty.
        /// </summary>
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public Guid CacheGroupId1 => DocumentCategoryId.GetValueOrDefault();
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        #endregion

        #region Class Constructor
        public DocumentCategorySdeQuery(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Field Properties

        [DataMember]
        public Guid? DocumentCategoryId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string QueryXml { get; set; }

        #endregion

        #region Interface Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects one row by primary key equals id.
            var query = new DataQuery(DatabaseTableName, DocumentCategorySdeQueryRecord.GetFieldNames()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Eq, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Without includeInactive, a condition inactive equals false is added. Passing true
            // drops the condition and lists every row.
            var query = new DataQuery(DatabaseTableName, DocumentCategorySdeQueryRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive)
            {
                query.AddThisTableCondition(DocumentCategorySdeQueryRecord.Fields.Inactive, ConditionOperatorType.Eq, false);
            }
            return query;
        }
        
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property unchanged.
            if (value == null) return;

            // The match is case-insensitive, and unknown fields are ignored. The direct casts
            // throw InvalidCastException if the value has a different type, for example a bool
            // arriving for name.
            switch (field.ToLower())
            {
                case "documentcategoryid":
                    DocumentCategoryId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?) value;
                    break;
                case "name":
                    Name = (string) value;
                    break;
                case "queryxml":
                    QueryXml = (string) value;
                    break;
                case "documentcategorysdequeryid":
                    // The primary key fills both DataId and Id. .Value throws if ToGuid yields no
                    // value.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes all four properties. The key is added only for a non-empty DataId, and the as
        /// cast gives null for an incompatible T.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var bo = new DocumentCategorySdeQueryRecord();
            bo["documentcategoryid"] = DocumentCategoryId;
            bo["inactive"] = Inactive;
            bo["name"] = Name;
            bo["queryxml"] = QueryXml;
            if (DataId != Guid.Empty) bo["documentcategorysdequeryid"] = DataId;
            return bo as T;
        }

        #endregion
    }
}
