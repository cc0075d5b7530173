/*
 * Maps the team table onto a cacheable object. The base receives the table and key names. Both
 * retrieve methods build DataQuery objects that select the columns listed in GetFieldNames.
 * SetValue takes a column name and a value and assigns the matching property. The cache settings
 * at the end key teams by name only.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents the team businessobject.
    /// </summary>
    [DataContract]
    public class Team : CachedInstance, ICacheData
    {

        public const string DatabaseTableName = "team";
        public const string DatabasePrimaryKeyName = "teamid";

        /// <summary>
        /// Gets a list of field names in lower case.
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Returns a new array on every call, so callers may change it. Both queries select
            // exactly these columns and each one has a case in SetValue, so a new column needs an
            // entry here, a property and a case.
            return new string[] { "code", "emailaddress", "inactive", "name", "owningbusinessunitid", "phonenumber", "referencedataowner", "teamid", "teammanagerid", "teamnumber", "homescreenid" };
        }


        /// <summary>
        /// Default constructor.
        /// </summary>
        public Team() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }


        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Guid? OwningBusinessUnitId { get; set; }
        [DataMember]
        public string PhoneNumber { get; set; }
        [DataMember]
        public bool? ReferenceDataOwner { get; set; }
        [DataMember]
        public Guid? TeamManagerId { get; set; }
        [DataMember]
        public int? TeamNumber { get; set; }
        [DataMember]
        public Guid? HomeScreenId { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id) 
        { 
            // The And filter is created here so that the primary-key condition below has a filter
            // to join.
            var query =new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            // Restricts the result to rows whose teamid equals id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Inactive teams are returned along with active ones only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive) 
        {
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value returns early and leaves the property as it was, so a null column never
            // clears an earlier value.
            if (null == value) { return; }
            // Names are lower-cased first, so TeamId and teamid reach the same case; names with no
            // case are ignored.
            switch (field.ToLower())
            {
                // Direct casts need value to already have the property's type; for example, a
                // boxed long passed for teamnumber throws InvalidCastException. Guid columns go
                // through ToGuid instead.
                case "code":Code = (string)value;return;
                case "emailaddress":EmailAddress = (string)value;return;
                case "inactive":Inactive = (bool?)value;return;
                case "name":Name = (string)value;return;
                case "owningbusinessunitid":OwningBusinessUnitId = ToGuid(value);return;
                case "phonenumber":PhoneNumber = (string)value;return;
                case "referencedataowner":ReferenceDataOwner = (bool?)value;return;
                // The key column fills both DataId and Id, so the two stay equal.
                case "teamid":DataId = ToGuid(value).Value;Id = DataId;return;
                case "teammanagerid":TeamManagerId = ToGuid(value);return;
                case "teamnumber":TeamNumber = (int?)value;return;
                case "homescreenid":HomeScreenId = ToGuid(value);return;
            }
        }


        public override T ToBusinessData<T>()
        {
            return default(T);
        }


        /// <summary>
        /// Cache settings: teams are stored by name and read from the name column. Both group keys
        /// are off, with empty group ids and empty group field names.
        /// </summary>
        public bool StoreByName { get { return true; } }
        public bool StoreByGroupId1 {   get { return false; } }
        public bool StoreByGroupId2 {   get { return false; } }
        public Guid CacheGroupId1 { get { return Guid.Empty; } }
        public Guid CacheGroupId2 { get { return Guid.Empty; } }
        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        public string CacheNameField { get { return "name"; } }
    }
}
