/*
 * Maps rows of the hyperlinkgroupquestionitem table to a cacheable object and back. Each row holds
 * a display position and two question references. Queries select the columns from
 * HyperlinkGroupQuestionItemRecord.GetFieldNames. SetValue fills one property per column name, and
 * ToBusinessData copies the properties into a new record. With no name column, Name falls back to
 * the key's text, and ParentQuestionId is reported as the cache group id.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Entity Class

    [Serializable]
    [DataContract]
    public class HyperlinkGroupQuestionItem : CachedInstance, ICacheData
    {
        /// <summary>
        /// No PrimaryFieldName constant is declared, and the field list has no name column.
        /// </summary>
        public const string DatabaseTableName = "hyperlinkgroupquestionitem";
        public const string DatabasePrimaryKeyName = "hyperlinkgroupquestionitemid";

        public HyperlinkGroupQuestionItem() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember] public int? DisplayPosition { get; set; }

        [DataMember] public Guid? ParentQuestionId { get; set; }

        [DataMember] public Guid? QuestionId { get; set; }

        #region CachedInstance Abstract Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var queryParameter = new DataQuery(DatabaseTableName, HyperlinkGroupQuestionItemRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            queryParameter.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
            queryParameter.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return queryParameter;
        }

        /// <summary>
        /// When includeInactive is false, only items whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var queryParameter = new DataQuery(DatabaseTableName, HyperlinkGroupQuestionItemRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive) queryParameter.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return queryParameter;
        }

        /// <summary>
        /// Nulls and unknown names are skipped. displayposition must be a boxed int for the (int?)
        /// unboxing cast, and the question ids go through ToGuid.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "displayposition":
                    this.DisplayPosition = (int?)value;
                    break;

                case "parentquestionid":
                    this.ParentQuestionId = this.ToGuid(value);
                    break;

                case "questionid":
                    this.QuestionId = this.ToGuid(value);
                    break;

                case HyperlinkGroupQuestionItem.DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// The key is written only for a non-empty DataId; a T that the record cannot be cast to
        /// yields null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new HyperlinkGroupQuestionItemRecord();

            record["displayposition"] = this.DisplayPosition;
            record["parentquestionid"] = this.ParentQuestionId;
            record["questionid"] = this.QuestionId;

            if (this.DataId != Guid.Empty)
            {
                record[HyperlinkGroupQuestionItem.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        #endregion CachedInstance Abstract Methods

        #region ICacheData

        /// <summary>
        /// Name is DataId in the default Guid format, 32 hex digits in 8-4-4-4-12 groups separated
        /// by hyphens.
        /// </summary>
        public string Name { get { return this.DataId.ToString(); } }

        public bool StoreByName { get { return false; } }

        /// <summary>
        /// StoreByGroupId1 is true, and CacheGroupId1 reads ParentQuestionId.Value. That read
        /// throws InvalidOperationException when ParentQuestionId is null, so items given to the
        /// cache need a parent question.
        /// </summary>
        public bool StoreByGroupId1 { get { return true; } }

        public Guid CacheGroupId1 { get { return this.ParentQuestionId.Value; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return string.Empty; } }

        public string GroupId2Field { get { return string.Empty; } }

        public string CacheNameField { get { return string.Empty; } }

        #endregion ICacheData
    }

    #endregion Entity Class
}
