/*
 * Cacheable counterpart of DocumentLocalizedStringValueRecord for the documentlocalizedstringvalue
 * table, holding PlainText together with a DocumentLocalizedStringId and a ProductLanguageId. The
 * query methods select the record's columns. SetValue fills the three properties and the key one
 * column at a time, and ToBusinessData builds the record back. Cached instances are grouped by
 * DocumentLocalizedStringId, so all values that share one localized string fall into one group.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DocumentLocalizedStringValue : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "documentlocalizedstringvalue";
        public const string DatabasePrimaryKeyName = "documentlocalizedstringvalueid";
        public const string PrimaryFieldName = "plaintext";

        public DocumentLocalizedStringValue() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
            //Default Constructor
        }
        #region Properties

        [DataMember]
        public Guid? DocumentLocalizedStringId { get; set; }
        [DataMember]
        public string PlainText { get; set; }
        [DataMember]
        public Guid? ProductLanguageId { get; set; }

        #endregion

        /// <summary>
        /// A single AND condition on the primary key, so the result is the row with that id or
        /// nothing.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentLocalizedStringValueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentLocalizedStringValueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// A null value returns before the switch, leaving the property unchanged, and an unknown
        /// column name falls through with no effect. Matching is case-insensitive through ToLower,
        /// so "PlainText" and "plaintext" both set PlainText.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "documentlocalizedstringid":
                    DocumentLocalizedStringId = ToGuid(value);
                    break;
                case "plaintext":
                    PlainText = (string)value;
                    break;
                case "productlanguageid":
                    ProductLanguageId = ToGuid(value);
                    break;
                // Sets DataId and Id together; .Value throws InvalidOperationException if ToGuid
                // gives no Guid.
                case "documentlocalizedstringvalueid":
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// The three value columns are always written, nulls included, and the key is written only
        /// when DataId differs from Guid.Empty. The as cast gives null unless T is compatible with
        /// DocumentLocalizedStringValueRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DocumentLocalizedStringValueRecord();
            businessData["documentlocalizedstringid"] = DocumentLocalizedStringId;
            businessData["plaintext"] = PlainText;
            businessData["productlanguageid"] = ProductLanguageId;

            if (DataId != Guid.Empty) businessData["documentlocalizedstringvalueid"] = DataId;
            return businessData as T;
        }

        #region Custom

        /// <summary>
        /// Name is the key formatted by Guid.ToString, which gives 36 characters with hyphens, not
        /// the PlainText value.
        /// </summary>
        public string Name { get { return this.DataId.ToString(); } }

        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return true; } }
        /// <summary>
        /// Unlike the GetValueOrDefault used in DocumentListFieldColumn, .Value throws
        /// InvalidOperationException when DocumentLocalizedStringId is null. An instance must
        /// therefore carry that id before its group is read.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.DocumentLocalizedStringId.Value; }
        }

        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }

        #endregion
    }
}
