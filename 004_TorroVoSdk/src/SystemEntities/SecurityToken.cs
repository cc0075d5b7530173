/*
 * Holds one security token row and turns its JSON text columns into lookups that permission checks
 * can use. Database values come in through SetValue, which maps lowercase column names onto the
 * properties. ToBusinessData copies the same properties back into a SecurityTokenRecord under the
 * names in SecurityTokenProperties. The privilege, team, task, field and restriction getters each
 * parse their JSON column on first read and keep the result in a private field. Each falls back to
 * an empty collection when its column is empty. Business-object privileges are parsed in one pass
 * into three maps: one keyed by profile, one combined by object id and one combined by object
 * name.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    [Serializable]
    public class SecurityToken : CachedInstance, ICacheData, TorroVo.Sdk.Interface.ISecurityToken
    {
        public const string DatabaseTableName = "securitytoken";
        public const string DatabasePrimaryKeyName = "securitytokenid";

        /// <summary>
        /// These are the lazily filled caches behind the Custom Code getters. Nothing here clears
        /// them, so setting a JSON property after a getter has run doesn't change what that getter
        /// returns.
        /// </summary>
        private List<Guid> _UserProfileIds;
        private List<Guid> _TeamProfileIds;
        private List<TeamProfileJson> _TeamProfiles;
        /// <summary>
        /// This field, the name map below and the profile map are filled together by
        /// LoadBusinessObjectPrivileges. The id and name maps hold the same combined objects.
        /// </summary>
        private GuidValueDictionary<BusinessObjectPrivilegeJson> _BusinessObjectIdPrivilges;
        private NameValueDictionary<BusinessObjectPrivilegeJson> _BusinessObjectNamePrivilges;
        private List<int> _TaskCodePrivileges;
        private List<Guid> _TaskIdPrivileges;
        private List<TeamJson> _Teams;
        private List<Guid> _TeamIds;
        private GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>> _ProfileBusinessObjectPrivileges;
        private GuidValueDictionary<SystemEntities.Json.FieldPrivilegeJson> _FieldPrivilges;
        private GuidValueDictionary<TorroVo.Sdk.Enums.DataRestrictionAccessType> _DataRestrictions;

        private string[] GetFields()
        {
            // These are the columns the retrieve queries select, with the primary key first. Each
            // name matches a case label in SetValue, so every selected column ends up in a
            // property.
            return new string[] { DatabasePrimaryKeyName, "accessauditid", "accesstoken", "applicationid", "businessobjectprivilegesjson", "datarestrictionsjson", "deviceid", "expireon", "fieldprivilegesjson", "resynctokendatetime", "systemuserid", "taskprivilegesjson", "teamsecurityprofilesjson", "userapplicationid", "usersecurityprofilesjson", "userteamsjson" };
        }

        private string[] GetAllFields()
        {
            // Same columns as GetFields plus createdon, which SetValue has no case for, listed
            // with the primary key in its alphabetical place.
            return new string[] { "accessauditid", "accesstoken", "applicationid", "businessobjectprivilegesjson", "createdon", "datarestrictionsjson", "deviceid", "expireon", "fieldprivilegesjson", "resynctokendatetime", DatabasePrimaryKeyName, "systemuserid", "taskprivilegesjson", "teamsecurityprofilesjson", "userapplicationid", "usersecurityprofilesjson", "userteamsjson" };
        }

        /// <summary>
        /// Passes the table and key names to the base class. OnDeserializing sets the same two
        /// values, because deserialization skips this constructor.
        /// </summary>
        public SecurityToken() : base(SecurityToken.DatabaseTableName, SecurityToken.DatabasePrimaryKeyName) { }
        #region Properties

        [DataMember]
        public Guid? SystemUserId { get; set; }

        [DataMember]
        public DateTime? ExpireOn { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public Guid? DeviceId { get; set; }

        [DataMember]
        public Guid? AccessAuditId { get; set; }

        [DataMember]
        public string BusinessObjectPrivilegesJson { get; set; }

        [DataMember]
        public string TaskPrivilegesJson { get; set; }

        [DataMember]
        public string FieldPrivilegesJson { get; set; }

        [DataMember]
        public DateTime? ResyncTokenDateTime { get; set; }

        [DataMember]
        public string UserTeamsJson { get; set; }

        [DataMember]
        public string UserSecurityProfilesJson { get; set; }

        [DataMember]
        public string TeamSecurityProfilesJson { get; set; }

        [DataMember]
        public Guid? UserApplicationId { get; set; }

        [DataMember]
        public string DataRestrictionsJson { get; set; }


        #endregion Properties

        #region Entity Functions

        /// <summary>
        /// These ShouldSerialize methods follow the ShouldSerialize&lt;Property&gt; naming
        /// convention that serializers such as XmlSerializer and Json.NET look for. A nullable
        /// value is left out of the output while it is null.
        /// </summary>
        public bool ShouldSerializeSystemUserId()
        {
            return this.SystemUserId == null ? false : true;
        }

        public bool ShouldSerializeExpireOn()
        {
            return this.ExpireOn == null ? false : true;
        }

        public bool ShouldSerializeApplicationId()
        {
            return this.ApplicationId == null ? false : true;
        }

        public bool ShouldSerializeDeviceId()
        {
            return this.DeviceId == null ? false : true;
        }

        public bool ShouldSerializeAccessAuditId()
        {
            return this.AccessAuditId == null ? false : true;
        }

        public bool ShouldSerializeResyncTokenDateTime()
        {
            return this.ResyncTokenDateTime == null ? false : true;
        }

        public bool ShouldSerializeUserApplicationId()
        {
            return this.UserApplicationId == null ? false : true;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so a DB null leaves the property at whatever it already
            // held rather than clearing it.
            if (value == null) { return; }
            // Column names are lowercased before matching, so "SystemUserId" and "systemuserid"
            // both hit the same case. Any name without a case, such as createdon, is ignored.
            switch (field.ToLower())
            {
                case "systemuserid":
                    this.SystemUserId = this.ToGuid(value);
                    break;
                case "expireon":
                    // The value is unboxed straight to DateTime?, so this column has to arrive as
                    // a DateTime. The same goes for the string casts below, which need a string.
                    this.ExpireOn = (DateTime?)value;
                    break;
                case "accesstoken":
                    this.AccessToken = (string)value;
                    break;
                case "applicationid":
                    this.ApplicationId = this.ToGuid(value);
                    break;
                case "deviceid":
                    this.DeviceId = this.ToGuid(value);
                    break;
                case "accessauditid":
                    this.AccessAuditId = this.ToGuid(value);
                    break;
                case "businessobjectprivilegesjson":
                    this.BusinessObjectPrivilegesJson = (string)value;
                    break;
                case "taskprivilegesjson":
                    this.TaskPrivilegesJson = (string)value;
                    break;
                case "fieldprivilegesjson":
                    this.FieldPrivilegesJson = (string)value;
                    break;
                case "resynctokendatetime":
                    this.ResyncTokenDateTime = (DateTime?)value;
                    break;
                case "userteamsjson":
                    this.UserTeamsJson = (string)value;
                    break;
                case "usersecurityprofilesjson":
                    this.UserSecurityProfilesJson = (string)value;
                    break;
                case "teamsecurityprofilesjson":
                    this.TeamSecurityProfilesJson = (string)value;
                    break;
                case "userapplicationid":
                    this.UserApplicationId = this.ToGuid(value);
                    break;
                case "datarestrictionsjson":
                    this.DataRestrictionsJson = (string)value;
                    break;
                case SecurityToken.DatabasePrimaryKeyName:
                    // Calls .Value on the ToGuid result, so the key must convert to a Guid. DataId
                    // and Id are kept equal, so either one identifies the token.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        internal override Guid? GetIdValue(string fieldName)
        {
            // Answers only for the five Guid reference columns. Any other name, including the
            // primary key, gives null.
            switch (fieldName.ToLower())
            {
                case "systemuserid":
                    return SystemUserId;
                case "applicationid":
                    return ApplicationId;
                case "deviceid":
                    return DeviceId;
                case "accessauditid":
                    return AccessAuditId;
                case "userapplicationid":
                    return UserApplicationId;
            }
            return null;
        }

        /// <summary>
        /// Copies every property, null ones included, into a new SecurityTokenRecord under the
        /// SecurityTokenProperties names.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            SecurityTokenRecord entity = new SecurityTokenRecord();
            entity[SecurityTokenProperties.SystemUserId] = this.SystemUserId;
            entity[SecurityTokenProperties.ExpireOn] = this.ExpireOn;
            entity[SecurityTokenProperties.AccessToken] = this.AccessToken;
            entity[SecurityTokenProperties.ApplicationId] = this.ApplicationId;
            entity[SecurityTokenProperties.DeviceId] = this.DeviceId;
            entity[SecurityTokenProperties.AccessAuditId] = this.AccessAuditId;
            entity[SecurityTokenProperties.BusinessObjectPrivilegesJson] = this.BusinessObjectPrivilegesJson;
            entity[SecurityTokenProperties.TaskPrivilegesJson] = this.TaskPrivilegesJson;
            entity[SecurityTokenProperties.FieldPrivilegesJson] = this.FieldPrivilegesJson;
            entity[SecurityTokenProperties.ResyncTokenDateTime] = this.ResyncTokenDateTime;
            entity[SecurityTokenProperties.UserTeamsJson] = this.UserTeamsJson;
            entity[SecurityTokenProperties.UserSecurityProfilesJson] = this.UserSecurityProfilesJson;
            entity[SecurityTokenProperties.TeamSecurityProfilesJson] = this.TeamSecurityProfilesJson;
            entity[SecurityTokenProperties.UserApplicationId] = this.UserApplicationId;
            entity[SecurityTokenProperties.DataRestrictionsJson] = this.DataRestrictionsJson;
            // The key is written only once DataId is set, so a token that hasn't been stored yet
            // yields a record without a primary key entry.
            if (this.DataId != Guid.Empty)
            {
                entity[SecurityToken.DatabasePrimaryKeyName] = this.DataId;
            }
            // The as cast returns null when T is not compatible with SecurityTokenRecord.
            return entity as T;
        }

        internal override Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects the GetFields columns under an AND filter. The one condition added below
            // narrows the result to the row whose key equals id.
            Query.DataQuery query = new Query.DataQuery(SecurityToken.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = SecurityToken.DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(SecurityToken.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }


        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Builds the same column list and AND filter as RetrieveByIdQuery but adds no
            // condition to the filter.
            return new Query.DataQuery(SecurityToken.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = SecurityToken.DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // DataContract deserialization does not run constructors, so the table and key names
            // the constructor normally passes to the base are set here instead.
            this.BusinessObjectName = SecurityToken.DatabaseTableName;
            this.PrimaryKeyName = SecurityToken.DatabasePrimaryKeyName;
        }
        #endregion Entity Functions

        #region Cache

        /// <summary><para>false</para>
        /// <para>Get whether to store cache by value of <see cref="Name"/></para>
        /// </summary>
        public bool StoreByName { get { return false; } }

        /// <summary><para>false</para>
        /// <para>Gets whether cache value of <see cref="CacheGroupId1"/> can be set.</para>
        /// </summary>
        public bool StoreByGroupId1 { get { return false; } }

        /// <summary><para>false</para>
        /// <para>Gets whether cache value of <see cref="CacheGroupId2"/> can be set.</para>
        /// </summary> 
        public bool StoreByGroupId2 { get { return false; } }

        /// <summary>
        /// All three StoreBy flags above are false, so these cache keys are constants: an empty
        /// name and Guid.Empty for both groups. The field names below are empty too.
        /// </summary>
        public string Name { get { return ""; } }

        public Guid CacheGroupId1 { get { return Guid.Empty; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        /// <summary>
        /// <para>Gets the backing propery field of <see cref="CacheGroupId1"/>.</para>
        /// <para>This is only used when <see cref="StoreByGroupId1"/> is true</para>
        /// </summary>
        public string GroupId1Field { get { return ""; } }

        /// <summary>
        /// <para>Gets the backing propery field of <see cref="CacheGroupId2"/>.</para>
        /// <para>This is only used when <see cref="StoreByGroupId2"/> is true</para>
        /// </summary>
        public string GroupId2Field { get { return ""; } }

        /// <summary>
        /// <para>Gets the backing propery field of <see cref="Name"/>.</para>
        /// <para>This is only used when <see cref="StoreByName"/> is true</para>
        /// </summary>
        public string CacheNameField { get { return ""; } }
        #endregion

        #region Custom Code

        public List<Guid> UserProfileIds
        {
            get
            {
                // Parses UserSecurityProfilesJson as a list of Guids the first time it is read. If
                // the column is empty, or the JSON parses to null, an empty list is cached
                // instead, so callers never get null.
                if (this._UserProfileIds == null &&
                    this.UserSecurityProfilesJson.IsNotEmpty())
                {
                    this._UserProfileIds = JsonSerializer.Deserialize<List<Guid>>(this.UserSecurityProfilesJson);
                }
                if (this._UserProfileIds == null)
                {
                    this._UserProfileIds = new List<Guid>();
                }
                return this._UserProfileIds;
            }
        }

        public List<Guid> TeamProfileIds
        {
            get
            {
                if (this._TeamProfileIds == null)
                {
                    // Builds the list from TeamProfiles, keeping each security profile id once
                    // even when several teams share it. For example, teams T1→P1, T2→P1 and T2→P2
                    // give [P1, P2].
                    this._TeamProfileIds = this.TeamProfiles.Select(x => x.SecurityProfileId).Distinct().ToList();
                }
                if (this._TeamProfileIds == null)
                {
                    this._TeamProfileIds = new List<Guid>();
                }
                return this._TeamProfileIds;
            }
        }

        public List<TeamProfileJson> TeamProfiles
        {
            get
            {
                // Parses TeamSecurityProfilesJson once. TeamProfileIds and GetTeamProfiles both
                // read from this cached list.
                if (this._TeamProfiles == null &&
                    this.TeamSecurityProfilesJson.IsNotEmpty())
                {
                    this._TeamProfiles = JsonSerializer.Deserialize<List<TeamProfileJson>>(this.TeamSecurityProfilesJson);
                }
                if (this._TeamProfiles == null)
                {
                    this._TeamProfiles = new List<TeamProfileJson>();
                }
                return this._TeamProfiles;
            }
        }

        public GuidValueDictionary<BusinessObjectPrivilegeJson> BusinessObjectIdPrivilges
        {
            get
            {
                // Runs LoadBusinessObjectPrivileges when the field is still null. A successful
                // load also fills the name and profile maps, so those getters won't parse again.
                // When the JSON is empty the load leaves everything null and this getter caches
                // its own empty map.
                if (this._BusinessObjectIdPrivilges == null)
                {
                    this.LoadBusinessObjectPrivileges();
                }
                if (this._BusinessObjectIdPrivilges == null)
                {
                    this._BusinessObjectIdPrivilges = new GuidValueDictionary<BusinessObjectPrivilegeJson>();
                }
                return this._BusinessObjectIdPrivilges;
            }
        }

        public NameValueDictionary<BusinessObjectPrivilegeJson> BusinessObjectNamePrivilges
        {
            get
            {
                // Same lazy pattern as the id map. Both maps hold the same combined privilege
                // objects, so a lookup by name or by id returns the same instance.
                if (this._BusinessObjectNamePrivilges == null)
                {
                    this.LoadBusinessObjectPrivileges();
                }
                if (this._BusinessObjectNamePrivilges == null)
                {
                    this._BusinessObjectNamePrivilges = new NameValueDictionary<BusinessObjectPrivilegeJson>();
                }
                return this._BusinessObjectNamePrivilges;
            }
        }

        public List<int> TaskCodePrivileges
        {
            get
            {
                // Parses TaskPrivilegesJson and keeps only each entry's PrivilegeCode.
                // TaskIdPrivileges parses the same text on its own, and both keep the source
                // order, so index i in either list comes from the same task entry.
                if (this._TaskCodePrivileges == null &&
                    this.TaskPrivilegesJson.IsNotEmpty())
                {
                    this._TaskCodePrivileges = JsonSerializer.Deserialize<List<SystemEntities.Json.TaskPrivilegeJson>>(this.TaskPrivilegesJson).Select(x => x.PrivilegeCode).ToList();
                }
                if (this._TaskCodePrivileges == null)
                {
                    this._TaskCodePrivileges = new List<int>();
                }
                return this._TaskCodePrivileges;
            }
        }

        public List<Guid> TaskIdPrivileges
        {
            get
            {
                if (this._TaskIdPrivileges == null &&
                    this.TaskPrivilegesJson.IsNotEmpty())
                {
                    // Second parse of TaskPrivilegesJson, keeping PrivilegeId. An empty column
                    // gives an empty list, just as in TaskCodePrivileges.
                    this._TaskIdPrivileges = JsonSerializer.Deserialize<List<SystemEntities.Json.TaskPrivilegeJson>>(this.TaskPrivilegesJson).Select(x => x.PrivilegeId).ToList();
                }
                if (this._TaskIdPrivileges == null)
                {
                    this._TaskIdPrivileges = new List<Guid>();
                }
                return this._TaskIdPrivileges;
            }
        }

        public List<TeamJson> Teams
        {
            get
            {
                if (this._Teams == null &&
                    this.UserTeamsJson.IsNotEmpty())
                {
                    // Parses UserTeamsJson once. TeamIds is projected from this cached list.
                    this._Teams = JsonSerializer.Deserialize<List<TeamJson>>(this.UserTeamsJson);
                }
                if (this._Teams == null)
                {
                    this._Teams = new List<TeamJson>();
                }
                return this._Teams;
            }
        }

        public List<Guid> TeamIds
        {
            get
            {
                if (this._TeamIds == null)
                {
                    // Takes TeamId from each team in order and does not remove repeats, unlike
                    // TeamProfileIds.
                    this._TeamIds = this.Teams.Select(x => x.TeamId).ToList();
                }
                if (this._TeamIds == null)
                {
                    this._TeamIds = new List<Guid>();
                }
                return this._TeamIds;
            }
        }

        public GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>> ProfileBusinessObjectPrivilege
        {
            get
            {
                // Lazy per-profile map, filled by the same load as the id and name maps.
                // GetBusinessObjectPrivilege reads it.
                if (this._ProfileBusinessObjectPrivileges == null)
                {
                    this.LoadBusinessObjectPrivileges();
                }
                if (this._ProfileBusinessObjectPrivileges == null)
                {
                    this._ProfileBusinessObjectPrivileges = new GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>>();
                }
                return this._ProfileBusinessObjectPrivileges;
            }
        }

        public GuidValueDictionary<SystemEntities.Json.FieldPrivilegeJson> FieldPrivilges
        {
            get
            {
                if (this._FieldPrivilges == null)
                {
                    // Runs LoadFieldPrivileges when nothing is cached yet. When the JSON is empty
                    // or parses to no entries, an empty map is cached so the parse is not tried
                    // again.
                    this.LoadFieldPrivileges();
                }
                if (this._FieldPrivilges == null)
                {
                    this._FieldPrivilges = new GuidValueDictionary<SystemEntities.Json.FieldPrivilegeJson>();
                }
                return this._FieldPrivilges;
            }
        }

        public GuidValueDictionary<Enums.DataRestrictionAccessType> DataRestrictions
        {
            get
            {
                if (this._DataRestrictions == null &&
                    this.DataRestrictionsJson.IsNotEmpty())
                {
                    // Turns the restriction list into a map from each entry's Id to its
                    // RestrictionType. For example, [{Id:A, RestrictionType:x}] gives A→x.
                    this._DataRestrictions = JsonSerializer.Deserialize<List<DataRestrictionJson>>(this.DataRestrictionsJson)
                                                .ToGuidDictionary(x => x.Id, x => x.RestrictionType);
                }
                if (this._DataRestrictions == null)
                {
                    this._DataRestrictions = new GuidValueDictionary<Enums.DataRestrictionAccessType>();
                }
                return this._DataRestrictions;
            }
        }


        /// <summary>
        /// Parses BusinessObjectPrivilegesJson once. It builds a per-profile map of the raw entries
        /// and, for each business object, one combined entry that keeps the highest value of each
        /// privilege across all profiles. Those combined entries are stored by id and by name.
        /// </summary>
        private void LoadBusinessObjectPrivileges()
        {
            // An empty column or an empty list returns without touching any field. The three
            // getters then each fall back to an empty map.
            if (this.BusinessObjectPrivilegesJson.IsEmpty())
            {
                return;
            }
            List<BusinessObjectPrivilegeJson> joPrivilges = JsonSerializer.Deserialize<List<BusinessObjectPrivilegeJson>>(this.BusinessObjectPrivilegesJson);
            if (joPrivilges == null ||
                !joPrivilges.Any())
            {
                return;
            }

            GuidValueDictionary<BusinessObjectPrivilegeJson> idPrivilges = new GuidValueDictionary<BusinessObjectPrivilegeJson>();
            NameValueDictionary<BusinessObjectPrivilegeJson> namePrivilges = new NameValueDictionary<BusinessObjectPrivilegeJson>();
            GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>> profilePrivilegs = new GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>>();

            foreach (var joPrivilg in joPrivilges)
            {
                GuidValueDictionary<BusinessObjectPrivilegeJson> profilePrivilges;
                // Every entry needs a ProfileId: .Value on a null one throws
                // InvalidOperationException and stops the whole load.
                if (profilePrivilegs.TryGetValue(joPrivilg.ProfileId.Value, out profilePrivilges))
                {
                    // Within one profile the first entry for a business object wins, and later
                    // entries for the same object are not added.
                    if (!profilePrivilges.ContainsKey(joPrivilg.BusinessObjectId))
                    {
                        profilePrivilges.Add(joPrivilg.BusinessObjectId, joPrivilg);
                    }
                }
                else
                {
                    profilePrivilges = new GuidValueDictionary<BusinessObjectPrivilegeJson>() { { joPrivilg.BusinessObjectId, joPrivilg } };
                    profilePrivilegs.Add(joPrivilg.ProfileId.Value, profilePrivilges);
                }
                BusinessObjectPrivilegeJson combinedPrivilege;
                if (idPrivilges.TryGetValue(joPrivilg.BusinessObjectId, out combinedPrivilege))
                {
                    // A null privilege counts as 0 and is replaced only by a strictly larger
                    // value. Example: profile A has View 1 and profile B has View 3, which combine
                    // to View 3. If the combined value is null and the incoming one is 0, it stays
                    // null because 0 < 0 is false.
                    if (combinedPrivilege.ViewPrivilegeId.GetValueOrDefault() < joPrivilg.ViewPrivilegeId.GetValueOrDefault())
                    {
                        combinedPrivilege.ViewPrivilegeId = joPrivilg.ViewPrivilegeId;
                    }
                    if (combinedPrivilege.CreatePrivilegeId.GetValueOrDefault() < joPrivilg.CreatePrivilegeId.GetValueOrDefault())
                    {
                        combinedPrivilege.CreatePrivilegeId = joPrivilg.CreatePrivilegeId;
                    }
                    if (combinedPrivilege.EditPrivilegeId.GetValueOrDefault() < joPrivilg.EditPrivilegeId.GetValueOrDefault())
                    {
                        combinedPrivilege.EditPrivilegeId = joPrivilg.EditPrivilegeId;
                    }
                    if (combinedPrivilege.DeletePrivilegeId.GetValueOrDefault() < joPrivilg.DeletePrivilegeId.GetValueOrDefault())
                    {
                        combinedPrivilege.DeletePrivilegeId = joPrivilg.DeletePrivilegeId;
                    }
                    if (combinedPrivilege.SharePrivilegeId.GetValueOrDefault() < joPrivilg.SharePrivilegeId.GetValueOrDefault())
                    {
                        combinedPrivilege.SharePrivilegeId = joPrivilg.SharePrivilegeId;
                    }
                }
                else
                {
                    // The combined entry is a new object rather than the parsed one. Raising its
                    // values later therefore never changes the per-profile entries that
                    // GetBusinessObjectPrivilege returns.
                    combinedPrivilege = new BusinessObjectPrivilegeJson
                    {
                        BusinessObjectId = joPrivilg.BusinessObjectId,
                        BusinessObjectName = joPrivilg.BusinessObjectName,
                        ViewPrivilegeId = joPrivilg.ViewPrivilegeId,
                        CreatePrivilegeId = joPrivilg.CreatePrivilegeId,
                        EditPrivilegeId = joPrivilg.EditPrivilegeId,
                        DeletePrivilegeId = joPrivilg.DeletePrivilegeId,
                        SharePrivilegeId = joPrivilg.SharePrivilegeId,
                    };
                    idPrivilges.Add(joPrivilg.BusinessObjectId, combinedPrivilege);
                    // The name map takes the name from the first entry seen for this object id.
                    // Later entries only raise privilege values.
                    namePrivilges.Add(joPrivilg.BusinessObjectName, combinedPrivilege);


                }
            }
            // The three maps are assigned only after the loop finishes, so an exception during the
            // loop leaves all of them unset.
            this._ProfileBusinessObjectPrivileges = profilePrivilegs;
            this._BusinessObjectIdPrivilges = idPrivilges;
            this._BusinessObjectNamePrivilges = namePrivilges;
        }

        /// <summary>
        /// Returns the uncombined entry that one profile holds for one business object, not the
        /// maximum across profiles. It gives null when either the profile or the object is unknown.
        /// </summary>
        public BusinessObjectPrivilegeJson GetBusinessObjectPrivilege(Guid profileId, Guid businessObjectId)
        {
            GuidValueDictionary<BusinessObjectPrivilegeJson> privilge;
            if (!this.ProfileBusinessObjectPrivilege.TryGetValue(profileId, out privilge))
            {
                return null; ;
            }
            BusinessObjectPrivilegeJson result;
            if (privilge.TryGetValue(businessObjectId, out result))
            {
                return result;
            }
            return null;
        }

        public List<Guid> GetTeamProfiles(Guid teamId)
        {
            // Filters the cached team profiles on each call without caching the result. A profile
            // listed twice for the same team appears twice in the returned list.
            return this.TeamProfiles.Where(x => x.TeamId == teamId).Select(x => x.SecurityProfileId).ToList();
        }

        private void LoadFieldPrivileges()
        {
            if (this.FieldPrivilegesJson.IsEmpty())
            {
                return;
            }
            List<SystemEntities.Json.FieldPrivilegeJson> joPrivilges = JsonSerializer.Deserialize<List<SystemEntities.Json.FieldPrivilegeJson>>(this.FieldPrivilegesJson);
            if (joPrivilges == null ||
                !joPrivilges.Any())
            {
                return;
            }

            GuidValueDictionary<SystemEntities.Json.FieldPrivilegeJson> fieldPrivilges = new GuidValueDictionary<SystemEntities.Json.FieldPrivilegeJson>();
            foreach (var fieldPrivilge in joPrivilges)
            {
                // Each field privilege is keyed by its BusinessObjectFieldId. FieldPrivilges reads
                // the resulting map.
                fieldPrivilges.Add(fieldPrivilge.BusinessObjectFieldId, fieldPrivilge);
            }
            this._FieldPrivilges = fieldPrivilges;
        }


        #endregion Custom Code
    }
    /// <summary>
    /// Column names used as keys when SecurityToken copies its values into a SecurityTokenRecord.
    /// Each matches a case label in SecurityToken.SetValue, apart from SystemUserIdName.
    /// </summary>
    public static class SecurityTokenProperties
    {
        public static readonly string DatabaseTableName = "securitytoken";
        public static readonly string DatabasePrimaryKeyName = "securitytokenid";
        public static readonly string SystemUserId = "systemuserid";
        public static readonly string ExpireOn = "expireon";
        public static readonly string AccessToken = "accesstoken";
        public static readonly string ApplicationId = "applicationid";
        public static readonly string DeviceId = "deviceid";
        public static readonly string AccessAuditId = "accessauditid";
        public static readonly string BusinessObjectPrivilegesJson = "businessobjectprivilegesjson";
        public static readonly string TaskPrivilegesJson = "taskprivilegesjson";
        public static readonly string FieldPrivilegesJson = "fieldprivilegesjson";
        public static readonly string ResyncTokenDateTime = "resynctokendatetime";
        public static readonly string UserTeamsJson = "userteamsjson";
        public static readonly string UserSecurityProfilesJson = "usersecurityprofilesjson";
        public static readonly string TeamSecurityProfilesJson = "teamsecurityprofilesjson";
        public static readonly string UserApplicationId = "userapplicationid";
        public static readonly string DataRestrictionsJson = "datarestrictionsjson";
        /// <summary>
        /// SetValue has no case for this column, so it never fills a SecurityToken property.
        /// </summary>
        public static readonly string SystemUserIdName = "systemuserid_cwname";
        /// <summary>
        /// Length limits given for the access token column and the SystemUserIdName column.
        /// </summary>
        public static readonly int AccessToken_MaxLength = 4000;
        public static readonly int SystemUserIdName_MaxLength = 200;
    }
}
