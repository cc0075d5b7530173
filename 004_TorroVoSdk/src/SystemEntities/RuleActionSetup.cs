using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// List of known actions to check for in business rules 
    ///</summary>
    [Serializable]
    [DataContract]
    public class RuleActionSetup : CachedInstance, ICacheData
    {



        /// <summary>
        /// This is the cached copy of a rule action row, filled column by column through SetValue.
        /// </summary>
        public RuleActionSetup() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public const string DatabaseTableName = "ruleactionsetup";
        public const string DatabasePrimaryKeyName = "ruleactionsetupid";

        /// <summary>
        /// Action Name
        /// </summary>
        public const string PrimaryFieldName = "actionname";

        /// <summary>
        /// Gets or sets the ActionName field value.
        ///</summary>
        [DataMember]
        public string ActionName { get; set; }

        /// <summary>
        /// Gets or sets the ApplicableToClientRule field value.
        ///</summary>
        [DataMember]
        public bool? ApplicableToClientRule { get; set; }

        /// <summary>
        /// Gets or sets the ApplicableToServerRule field value.
        ///</summary>
        [DataMember]
        public bool? ApplicableToServerRule { get; set; }

        /// <summary>
        /// Gets or sets the Code field value.
        ///</summary>
        [DataMember]
        public int? Code { get; set; }
        /// <summary>
        /// Retrieves the query to retireve an object by its unique identifier. This is used to populate related data.
        /// </summary>
        /// <param name="id">The unique identifier of the entity.</param>
        /// <returns></returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The column list comes from RuleActionSetupRecord, so validforexport is fetched here
            // as well, but SetValue ignores it.
            var dq = new DataQuery(DatabaseTableName, RuleActionSetupRecord.GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);

            dq.AddThisTableCondition(DatabasePrimaryKeyName,
                ConditionOperatorType.Equal, id);
            return dq;

        }

        /// <summary>
        /// Retrieves the query to return all fields.
        /// </summary>
        /// <returns></returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // The includeInactive argument is not used, and every row is returned.
            var dq = new DataQuery(DatabaseTableName, RuleActionSetupRecord.GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            return dq;
        }

        internal override void SetValue(string field, object value)
        {
            // A null column value leaves the property as it was instead of clearing it.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "actionname":
                    ActionName = (string)value;
                    break;
                case "applicabletoclientrule":
                    // The casts need the stored value to already be bool or int; a value of
                    // another type throws InvalidCastException.
                    ApplicableToClientRule = (bool?)value;
                    break;
                case "applicabletoserverrule":
                    ApplicableToServerRule = (bool?)value;
                    break;
                case "code":
                    Code = (int?)value;
                    break;
                case "ruleactionsetupid":
                    // DataId and Id both take the key Guid; .Value assumes ToGuid produced a
                    // value.
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }

        }

        public override T ToBusinessData<T>()
        {
            var record = new RuleActionSetupRecord();
            record["actionname"] = this.ActionName;
            record["applicabletoclientrule"] = this.ApplicableToClientRule;
            record["applicabletoserverrule"] = this.ApplicableToServerRule;
            record["code"] = this.Code;

            // An empty DataId is treated as having no key, so the primary key is not set on the
            // record.
            if (!this.DataId.Equals(Guid.Empty))
            {
               record[DatabasePrimaryKeyName] = this.DataId;
            }

            // This returns null for any T other than RuleActionSetupRecord.
            return record as T;
        }
        /// <summary>
        /// Action Name
        /// </summary>
        public string Name { get { return ActionName; } }

        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        public bool StoreByGroupId1
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId1
        {
            get
            {
                // The cache group id is the row's own DataId, so each group holds one action.
                return this.DataId;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId2    {
            get
            {
                return Guid.Empty;
            }
        }

        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }

        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        public string CacheNameField
        {
            get
            {
                return "";
            }
        }
    }
}
