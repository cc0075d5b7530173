/*
 * Maps one row of the applicationdataset table to an object and back, and builds the queries that
 * read those rows. Rows arrive through SetValue one column at a time, keyed by the lower-cased
 * column name. ToBusinessData copies the properties into an ApplicationDataSetRecord for writing.
 * The cache-interface members key each entry by its row id and group entries by ApplicationId
 * only.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSet : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        public const string DatabaseTableName = "applicationdataset";
        public const string DatabasePrimaryKeyName = "applicationdatasetid";

        /// <summary>
        /// For the cache, the entry name is the row id as text, and entries are stored only under
        /// the first group id. When no ApplicationId is set, that group id is Guid.Empty. The
        /// second group id and the three field names are left empty.
        /// </summary>
        public string Name => this.DataId.ToString();
        public Guid CacheGroupId1 => this.ApplicationId.GetValueOrDefault();
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        public ApplicationDataSet() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public Guid? BusinessDataSetId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The by-id query uses an And filter holding a single condition that matches the
            // primary key.
            DataQuery query = new DataQuery(DatabaseTableName, ApplicationDataSetRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive rows are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, ApplicationDataSetRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null column value is skipped, so the property keeps whatever it already held.
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;
                case "businessdatasetid":
                    this.BusinessDataSetId = ToGuid(value);
                    break;
                case "inactive":
                    // Unboxing needs the exact type, so a value that is not a boxed bool throws
                    // here.
                    this.Inactive = (bool?)value;
                    break;
                // The primary key fills both DataId and Id. The result of ToGuid is read with
                // .Value, so a result without a value throws.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            ApplicationDataSetRecord record = new ApplicationDataSetRecord();
            record["applicationid"] = this.ApplicationId;
            record["businessdatasetid"] = this.BusinessDataSetId;
            record["inactive"] = this.Inactive;

            // The key is written only for a row that already has an id, so an object that was
            // never loaded produces a record without a primary key.
            if (this.DataId != Guid.Empty)
                record[DatabasePrimaryKeyName] = this.DataId;

            // If T is not ApplicationDataSetRecord or one of its base types, the as cast returns
            // null instead of throwing.
            return record as T;
        }
    }
}
