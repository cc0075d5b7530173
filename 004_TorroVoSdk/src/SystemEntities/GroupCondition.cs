/*
 * Maps rows of the documentrulegroupcondition table to a cacheable object and back. Queries select
 * the columns from GroupConditionRecord.GetFieldNames. SetValue fills one property per column
 * name, and ToBusinessData copies the properties into a new GroupConditionRecord. Each instance
 * carries a rule step id, a parent group condition id and two integer codes. It reports its
 * DocumentRuleStepId to the cache as its first group id.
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
    public class GroupCondition : CachedInstance, ICacheData
    {
        /// <summary>
        /// The table and key names differ from the class name. The key constant also serves as a
        /// SetValue case label, so it must stay lowercase.
        /// </summary>
        public const string DatabaseTableName = "documentrulegroupcondition";
        public const string DatabasePrimaryKeyName = "documentrulegroupconditionid";

        public const string PrimaryFieldName = "name";

        public GroupCondition() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember] public int? ConditionBlockTypeId { get; set; }

        [DataMember] public Guid? DocumentRuleStepId { get; set; }

        [DataMember] public int? GroupById { get; set; }

        [DataMember] public string name { get; set; }

        [DataMember] public Guid? ParentGroupConditionId { get; set; }

        #region CachedInstance Abstract Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var queryParameter = new DataQuery(DatabaseTableName, GroupConditionRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            queryParameter.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
            queryParameter.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return queryParameter;
        }

        /// <summary>
        /// Inactive groups are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var queryParameter = new DataQuery(DatabaseTableName, GroupConditionRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive)
                queryParameter.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return queryParameter;
        }

        /// <summary>
        /// Null values and unknown names are skipped. The two int columns are unboxed with (int?),
        /// which throws InvalidCastException for a boxed long or any other non-int number. Guid
        /// columns go through ToGuid.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "conditionblocktypeid":
                    this.ConditionBlockTypeId = (int?)value;
                    break;

                case "documentrulestepid":
                    this.DocumentRuleStepId = this.ToGuid(value);
                    break;

                case "groupbyid":
                    this.GroupById = (int?)value;
                    break;

                case GroupCondition.PrimaryFieldName:
                    this.name = (string)value;
                    break;

                case "parentgroupconditionid":
                    this.ParentGroupConditionId = this.ToGuid(value);
                    break;

                case GroupCondition.DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Every column is written, null or not, and the key only when DataId is not Guid.Empty. T
        /// must be a type GroupConditionRecord can be cast to, or null comes back.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new GroupConditionRecord();

            record["conditionblocktypeid"] = this.ConditionBlockTypeId;
            record["documentrulestepid"] = this.DocumentRuleStepId;
            record["groupbyid"] = this.GroupById;
            record[GroupCondition.PrimaryFieldName] = this.name;
            record["parentgroupconditionid"] = this.ParentGroupConditionId;

            if (this.DataId != Guid.Empty)
            {
                record[GroupCondition.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        #endregion CachedInstance Abstract Methods

        #region Uninstantiated Properties

        /// <summary>
        /// This property is read-only, and a null ConditionBlockTypeId reads as block type 0.
        /// GroupBy below maps the same way but also has a setter that stores the enum's integer.
        /// </summary>
        public Enums.ConditionBlockType BlockType
        {
            get { return (Enums.ConditionBlockType)(this.ConditionBlockTypeId ?? 0); }
        }

        public Enums.ConditionGroupByType GroupBy
        {
            get { return (Enums.ConditionGroupByType)(this.GroupById ?? 0); }
            set { this.GroupById = (int)value; }
        }

        #endregion Uninstantiated Properties

        #region ICacheData

        public string Name { get { return this.name; } }

        public bool StoreByName { get { return false; } }

        /// <summary>
        /// StoreByGroupId1 is true. CacheGroupId1 returns DocumentRuleStepId, or Guid.Empty when it
        /// is null, since GetValueOrDefault yields default(Guid).
        /// </summary>
        public bool StoreByGroupId1 { get { return true; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId1 { get { return this.DocumentRuleStepId.GetValueOrDefault(); } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return string.Empty; } }

        public string GroupId2Field { get { return string.Empty; } }

        public string CacheNameField { get { return string.Empty; } }

        #endregion ICacheData
    }

    #endregion Entity Class
}
