/*
 * Holds a cached copy of one external web API configuration row: base URL, authentication settings
 * and whether to send the current user name. Its ICacheData members tell the cache to store
 * configurations by their name column and not by any group. As with the other cached entities, the
 * two query builders fetch rows, SetValue fills properties column by column from the results, and
 * ToBusinessData converts back to an ExternalWebAPIConfigRecord using the same lowercase column
 * names.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class ExternalWebAPIConfig : CachedInstance, ICacheData {
        public const string DatabaseTableName = "externalwebapiconfig";
        public const string DatabasePrimaryKeyName = "externalwebapiconfigid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// CacheGroupId1 returns DataId, but both StoreByGroup flags are false and both group field
        /// names are empty, so only the name lookup through CacheNameField ("name") is enabled.
        /// </summary>
        public Guid CacheGroupId1 => DataId;
        public bool StoreByName => true;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => PrimaryFieldName;

        [DataMember]
        public bool? AuthenticationEnabled { get; set; }

        [DataMember]
        public string AuthenticationMessageConfig { get; set; }

        [DataMember]
        public string AuthenticationPassword { get; set; }

        [DataMember]
        public string AuthenticationURL { get; set; }

        [DataMember]
        public string BaseUrl { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool? SendCurrentUserName { get; set; }

        public ExternalWebAPIConfig() : base(DatabaseTableName, DatabasePrimaryKeyName) {}

        /// <summary>
        /// Builds a query for every configuration column of the single row whose primary key equals
        /// id, under an AND filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id) {
            var query = new DataQuery(DatabaseTableName, ExternalWebAPIConfigRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Inactive configurations are returned only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
            var query = new DataQuery(DatabaseTableName, ExternalWebAPIConfigRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Null values are skipped, so the property keeps its previous value. Matching ignores
        /// case, and unknown columns are ignored. The direct casts throw InvalidCastException when
        /// a value is not already of the property's type.
        /// </summary>
        internal override void SetValue(string field, object value) {
            if (null == value)
                return;

            switch (field.ToLower()) {
                 case "authenticationenabled": AuthenticationEnabled = (bool?) value; break;
                 case "authenticationmessageconfig": AuthenticationMessageConfig = (string) value; break;
                 case "authenticationpassword": AuthenticationPassword = (string) value; break;
                 case "authenticationurl": AuthenticationURL = (string) value; break;
                 case "baseurl": BaseUrl = (string) value; break;
                 case "inactive": Inactive = (bool?) value; break;
                 case PrimaryFieldName: Name = (string) value; break;
                 case "sendcurrentusername": SendCurrentUserName = (bool?) value; break;
                 // The primary key sets both DataId and Id. If ToGuid yields null, .Value throws
                 // InvalidOperationException.
                 case DatabasePrimaryKeyName: {
                     DataId = ToGuid(value).Value;
                     Id = DataId;
                     break;
                 }
            }
        }

        /// <summary>
        /// Copies every configuration property into a new record. The result is null when T is not
        /// compatible with ExternalWebAPIConfigRecord.
        /// </summary>
        public override T ToBusinessData<T>() {
            var b = new ExternalWebAPIConfigRecord {
                ["authenticationenabled"] = AuthenticationEnabled,
                ["authenticationmessageconfig"] = AuthenticationMessageConfig,
                ["authenticationpassword"] = AuthenticationPassword,
                ["authenticationurl"] = AuthenticationURL,
                ["baseurl"] = BaseUrl,
                ["inactive"] = Inactive,
                [PrimaryFieldName] = Name,
                ["sendcurrentusername"] = SendCurrentUserName
            };
            
            // An instance whose DataId is Guid.Empty produces a record without the primary key
            // column.
            if (this.DataId != Guid.Empty)
                b[DatabasePrimaryKeyName] = this.DataId;

            return b as T;
        }
    }
}
