using System;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The mobile settings to be used in the Mobile application
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MobileSetting : CachedInstance
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "mobilesetting";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "mobilesettingid";

        /// <summary>
        /// The name of the key or primary field, used when needing to get the value in a consistent manner from a search result, etc., 
        /// without worrying about the actual field name in each instance.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Cached form of MobileSettingRecord, holding plain auto-properties so the data contract
        /// can serialize it.
        /// </summary>
        public MobileSetting()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool? Inactive { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string SettingValue { get; set; }

        #region Instance Methods

        /// <summary>
        /// Borrows the column list from MobileSettingRecord.
        /// </summary>
        internal override Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new Query.DataQuery(DatabaseTableName, MobileSettingRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive settings are returned only when includeInactive is true.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new Query.DataQuery(DatabaseTableName, MobileSettingRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// A null value returns early and keeps the property's current value; other columns are
        /// ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "description":
                    this.Description = (string)value;
                    return;

                case "inactive":
                    this.Inactive = (bool?)value;
                    return;

                case "name":
                    this.Name = (string)value;
                    return;

                case "settingvalue":
                    this.SettingValue = (string)value;
                    return;

                case "mobilesettingid":
                    // .Value throws when the key cannot be turned into a Guid.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;

            }
        }

        /// <summary>
        /// An empty DataId means the row is not saved, so the key is left unset; the result is null
        /// when T is not MobileSettingRecord or one of its bases.
        /// </summary>
        public override T ToBusinessData<T>()
        {
             var bd = new MobileSettingRecord();

             bd["description"] = this.Description;
             bd["inactive"] = this.Inactive;
             bd["name"] = this.Name;
             bd["settingvalue"] = this.SettingValue;
             if (this.DataId != Guid.Empty)
             {
                 bd["mobilesettingid"] = this.DataId;
             }
             

            return bd as T;
        }
        #endregion
    }
}
