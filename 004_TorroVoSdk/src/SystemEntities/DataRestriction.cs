/*
 * Maps rows of the datarestriction table to a cached entity: two query builders, a field-by-field
 * SetValue, and ToBusinessData that copies the properties into a DataRestrictionRecord. The key
 * restrcitionname is spelled the same way in PrimaryFieldName, SetValue and ToBusinessData, so all
 * three must stay matched with the column name. AccessType and Name are read-only views over
 * AccessTypeId and RestrcitionName.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DataRestriction : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "datarestriction";
        public const string DatabasePrimaryKeyName = "datarestrictionid";
        public const string PrimaryFieldName = "restrcitionname";

        #region Caching
        /// <summary>
        /// Casts the stored int to the enum on each read; throws InvalidOperationException while
        /// AccessTypeId is null, so it must be set before reading.
        /// </summary>
        public DataRestrictionAccessType AccessType => (DataRestrictionAccessType)AccessTypeId.Value;
        public string Name => RestrcitionName;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        /// <summary>
        /// Unlike BankHoliday, both cache group ids are empty and every StoreBy flag is false.
        /// </summary>
        public Guid CacheGroupId1 => Guid.Empty;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";
        #endregion

        public DataRestriction() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        [DataMember]
        public int? AccessTypeId { get; set; }

        [DataMember]
        public int? Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? ReasonId { get; set; }

        [DataMember]
        public string RestrcitionName { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DataRestriction.DatabaseTableName, DataRestrictionRecord.GetFieldNames())
            {
                PrimaryKeyName = DataRestriction.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns all rows; inactive rows only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DataRestriction.DatabaseTableName, DataRestrictionRecord.GetFieldNames())
            {
                PrimaryKeyName = DataRestriction.DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Null values are skipped so the property keeps its current value; field names match
        /// case-insensitively and unknown names are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch(field.ToLower())
            {
                case "accesstypeid":
                    AccessTypeId = (int?)value;
                    break;
                case "code":
                    Code = (int?)value;
                    break;
                case "description":
                    Description = (string)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "reasonid":
                    // ReasonId is nullable, so it takes ToGuid's result as is, while the primary
                    // key below unwraps it with .Value and sets Id to match.
                    ReasonId = ToGuid(value);
                    break;
                case "restrcitionname":
                    RestrcitionName = (string)value;
                    break;
                case "datarestrictionid":
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            var data = new DataRestrictionRecord();
            data["accesstypeid"] = AccessTypeId;
            data["code"] = Code;
            data["description"] = Description;
            data["inactive"] = Inactive;
            data["reasonid"] = ReasonId;
            data["restrcitionname"] = RestrcitionName;

            // Written only when DataId is non-empty; every other field is written even when null.
            if (DataId != Guid.Empty)
            {
                data["datarestrictionid"] = DataId;
            }
            // Null when T is not compatible with DataRestrictionRecord.
            return data as T;
        }
    }
}
