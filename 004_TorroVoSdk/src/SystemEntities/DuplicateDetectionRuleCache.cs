/*
 * Caches duplicate detection rules and conditions as two JSON strings in one row of the
 * duplicatedetectionrulecache table. SetValue fills the JSON strings and the key from query
 * results. The Rules and Conditions properties parse that JSON on first use into typed lists.
 * ToBusinessData writes the JSON strings and the key into a DuplicateDetectionRuleCacheRecord.
 * Both retrieve queries select only the key and the two JSON columns, and the ICacheData members
 * report no name or group keys.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable, DataContract]
    public class DuplicateDetectionRuleCache : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "duplicatedetectionrulecache";
        public const string DatabasePrimaryKeyName = "duplicatedetectionrulecacheid";

        private string[] GetFields()
        {
            // The column list for both retrieve queries. It names the same three columns that
            // SetValue handles.
            return new string[]
            {
                DatabasePrimaryKeyName,
                "rulesjson",
                "conditionsjson"
            };
        }

        public DuplicateDetectionRuleCache() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [DataMember]
        public string RulesJson { get; set; }
        [DataMember]
        public string ConditionsJson { get; set; }

        internal override void SetValue(string field, object value)
        {
            // A null value is ignored. Other column names fall through the switch and change
            // nothing.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "rulesjson":
                    RulesJson = (string)value;
                    break;
                case "conditionsjson":
                    ConditionsJson = (string)value;
                    break;
                case DatabasePrimaryKeyName:
                    // The key sets both DataId and Id, so the two stay equal.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        internal override Guid? GetIdValue(string fieldName)
        {
            // Returns null for every field name. A null fieldName throws when ToLower is called.
            switch (fieldName.ToLower())
            {
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only the JSON strings and the key are written. Edits made through the Rules or
        /// Conditions lists reach the record only if RulesJson or ConditionsJson is updated to
        /// match.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new DuplicateDetectionRuleCacheRecord();
            record["rulesjson"] = RulesJson;
            record["conditionsjson"] = ConditionsJson;
            if (DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = DataId;
            }
            return record as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(Enums.LogicalOperator.And);
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        /// <summary>
        /// includeInactive has no effect here. The filter gets no condition, so every row is
        /// selected.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(Enums.LogicalOperator.And);
            return dataQuery;
        }

        /// <summary>
        /// Data-contract deserialization does not run the constructor. The table and key names that
        /// the constructor passes to the base class are therefore set here before the members are
        /// read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        public string Name => "";
        public Guid CacheGroupId1 => Guid.Empty;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        private List<DuplicateDetectionRuleJson> _Rules;
        /// <summary>
        /// Parses RulesJson on the first read and keeps the result. An empty string or a null
        /// result gives an empty list. A later change to RulesJson is not picked up, but setting
        /// null makes the next read parse the JSON again.
        /// </summary>
        public List<DuplicateDetectionRuleJson> Rules
        {
            get
            {
                if (_Rules == null && RulesJson.IsNotEmpty())
                {
                    _Rules = JsonSerializer.Deserialize<List<DuplicateDetectionRuleJson>>(RulesJson);
                }
                if (_Rules == null)
                {
                    _Rules = new List<DuplicateDetectionRuleJson>();
                }
                return _Rules;
            }
            set
            {
                _Rules = value;
            }
        }

        private List<DuplicateDetectionConditionJson> _Conditions;
        /// <summary>
        /// Works the same way as Rules, but over ConditionsJson.
        /// </summary>
        public List<DuplicateDetectionConditionJson> Conditions
        {
            get
            {
                if (_Conditions == null && ConditionsJson.IsNotEmpty())
                {
                    _Conditions = JsonSerializer.Deserialize<List<DuplicateDetectionConditionJson>>(ConditionsJson);
                }
                if (_Conditions == null)
                {
                    _Conditions = new List<DuplicateDetectionConditionJson>();
                }
                return _Conditions;
            }
            set
            {
                _Conditions = value;
            }
        }
    }
}
