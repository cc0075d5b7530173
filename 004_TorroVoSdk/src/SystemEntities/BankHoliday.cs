/*
 * Maps rows of the bankholiday table to a cached entity and back. RetrieveByIdQuery and
 * RetrieveMultipleQuery build the queries that load rows, SetValue fills one property per field
 * name and value, and ToBusinessData copies the properties into a BankHolidayRecord under the same
 * lower-case field names. The names in SetValue and ToBusinessData must match each other and the
 * columns, or a value is lost on a round trip.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BankHoliday : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "bankholiday";
        public const string DatabasePrimaryKeyName = "bankholidayid";
        public const string PrimaryFieldName = "name";

        #region Caching
        /// <summary>
        /// The cache group id is the record's own DataId, although StoreByGroupId1 is false;
        /// StoreByName and StoreByGroupId2 are also false and their field names empty.
        /// </summary>
        public Guid CacheGroupId1 => DataId;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";
        #endregion

        public BankHoliday() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? HolidayDate { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string Name { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // A single equality condition on the primary key inside an And filter.
            var query = new DataQuery(BankHoliday.DatabaseTableName, BankHolidayRecord.GetFieldNames())
            {
                PrimaryKeyName = BankHoliday.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns the holidays; inactive ones only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(BankHoliday.DatabaseTableName, BankHolidayRecord.GetFieldNames())
            {
                PrimaryKeyName = BankHoliday.DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Null values are skipped, so the property keeps its current value; field names match
        /// case-insensitively through ToLower, and unknown names are ignored. Each cast expects the
        /// value already boxed as the property's type and throws InvalidCastException otherwise.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "description":
                    Description = (string)value;
                    break;
                case "holidaydate":
                    HolidayDate = (DateTime?)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "bankholidayid":
                    // Id is set to the same value so both identifiers agree after loading.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;

            }
        }

        public override T ToBusinessData<T>()
        {
            var data = new BankHolidayRecord();
            data["description"] = Description;
            data["holidaydate"] = HolidayDate;
            data["inactive"] = Inactive;
            data["name"] = Name;

            // The key is written only when DataId is non-empty, so an instance with an empty
            // DataId gives a record with no bankholidayid; the other fields are written even when
            // null.
            if (DataId != Guid.Empty)
            {
                data["bankholidayid"] = DataId;
            }
            // The as cast yields null when T is not compatible with BankHolidayRecord.
            return data as T;
        }
    }
}
