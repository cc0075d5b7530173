/*
 * Maps a row of the systemuser table onto a cached, serializable user object. The base class
 * receives the table and key names. RetrieveByIdQuery and RetrieveMultipleQuery build DataQuery
 * objects that request every column in GetFieldNames. SetValue takes one column name and value at
 * a time and converts it onto the matching typed property. The systemuserid column sets Id, which
 * CacheGroupId1 reads for the ICacheData members; those members otherwise return fixed values or
 * FullName.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;

using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Web;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemUser : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        public const string DatabaseTableName = "systemuser";
        public const string DatabasePrimaryKeyName = "systemuserid";

        /// <summary>
        /// Lists the columns that both query builders select, and builds a new array on each call.
        /// Some listed columns have no case in SetValue: canauthorisednar, cancompletednar,
        /// failedpasswordattemptcount, jobroletypeid, professionalregistrationnumber and
        /// staffgrouptypeid. Their values therefore never reach a property of this class.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "authenticationproviderid" ,
                "canauthorisednar" ,
                "canauthoriseform" ,
                "canauthoriseonbehalfofothers" ,
                "cancompletednar" ,
                "canworkoffline" ,
                "defaultteamid" ,
                "disableformautosave" ,
                "failedpasswordattemptcount" ,
                "fullname" ,
                "inactive" ,
                "islegitimaterelationshipenabled" ,
                "ismanager" ,
                "isserviceaccount" ,
                "jobroletypeid" ,
                "jobtitle" ,
                "languageid" ,
                "owningbusinessunitid" ,
                "tracelevelid" ,
                "professionalregistrationnumber" ,
                "profilephotoid" ,
                "pushappointments" ,
                "recordsperpageid" ,
                "secureemailaddress" ,
                "staffgrouptypeid" ,
                DatabasePrimaryKeyName ,
                "timezoneid" ,
                "tracelevelid" ,
                "username" ,
                "usernumber" ,
                "workemail" ,
                "workphonelandline" ,
                "workphonemobile" ,
                "workinmultipleteams" ,
                "lastpasswordchangeddate" ,
                "resynctokendatetime",
                "employeetypeid"
            };
        }

        /// <summary>
        /// Passes the table and key names to CachedInstance; the query builders below use the same
        /// constants.
        /// </summary>
        public SystemUser() : base(DatabaseTableName, DatabasePrimaryKeyName) { }


        [DataMember]
        public Guid? AuthenticationProviderId { get; set; }

        [DataMember]
        public bool? CanAuthoriseForm { get; set; }

        [DataMember]
        public bool? CanAuthoriseOnBehalfOfOthers { get; set; }

        [DataMember]
        public bool? CanWorkOffline { get; set; }

        [DataMember]
        public Guid? DefaultTeamId { get; set; }

        [DataMember]
        public bool? DisableFormAutoSave { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public bool? IsLegitimateRelationshipEnabled { get; set; }

        [DataMember]
        public bool? IsManager { get; set; }

        [DataMember]
        public bool? IsServiceAccount { get; set; }

        [DataMember]
        public string JobTitle { get; set; }

        [DataMember]
        public Guid? LanguageId { get; set; }

        [DataMember]
        public DateTime? LastPasswordChangedDate { get; set; }

        [DataMember]
        public Guid? OwningBusinessUnitId { get; set; }

        [DataMember]
        public Guid? ProfilePhotoId { get; set; }

        [DataMember]
        public bool? PushAppointments { get; set; }

        [DataMember]
        public int? RecordsPerPageId { get; set; }

        [DataMember]
        public string SecureEmailAddress { get; set; }
        
        [DataMember]
        public string TimeZoneId { get; set; }

        [DataMember]
        public int? TraceLevelId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int? UserNumber { get; set; }

        [DataMember]
        public string WorkEmail { get; set; }

        [DataMember]
        public string WorkPhoneLandline { get; set; }

        [DataMember]
        public string WorkPhoneMobile { get; set; }

        [DataMember]
        public bool? WorkInMultipleTeams { get; set; }

        [DataMember]
        public DateTime? ResyncTokenDateTime { get; set; }

        [DataMember]
        public int? EmployeeTypeId { get; set; }

        /// <summary>
        /// Builds a single-row lookup: every column from GetFieldNames, an And filter, and one
        /// condition that the systemuserid column equals id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// Builds a query over all users with no key condition. When includeInactive is false, it
        /// adds the condition inactive = false, which leaves out rows whose inactive column is
        /// true. When includeInactive is true, no condition is added. Unlike RetrieveByIdQuery, it
        /// sets no Filter explicitly.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };

            if (includeInactive == false)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false,null);
            }

            return query;
        }

        /// <summary>
        /// Applies one column value by name. A null value returns at once, so a database null
        /// leaves the property at whatever it already held, which is null on a fresh instance. The
        /// name is lower-cased before matching, so "FullName" and "fullname" reach the same case. A
        /// name with no case falls through the switch and is ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case "authenticationproviderid":
                    AuthenticationProviderId = ToGuid(value);
                    break;
                // The (bool?), (int?) and (DateTime?) casts unbox, so the boxed value must be
                // exactly that underlying type. A boxed bool works, but a boxed int here, or a
                // boxed long for an int? field, throws InvalidCastException. Guid columns go
                // through ToGuid instead.
                case "canauthoriseform":
                    CanAuthoriseForm = (bool?)value;
                    break;
                case "canauthoriseonbehalfofothers":
                    CanAuthoriseOnBehalfOfOthers = (bool?)value;
                    break;
                case "canworkoffline":
                    CanWorkOffline = (bool?)value;
                    break;
                case "defaultteamid":
                    DefaultTeamId = ToGuid(value);
                    break;
                case "disableformautosave":
                    DisableFormAutoSave = (bool?)value;
                    break;
                // The (string) casts throw InvalidCastException for any value that is not a
                // string; null has already been returned early above.
                case "fullname":
                    FullName = (string)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "islegitimaterelationshipenabled":
                    IsLegitimateRelationshipEnabled = (bool?)value;
                    break;
                case "ismanager":
                    IsManager = (bool?)value;
                    break;
                case "isserviceaccount":
                    IsServiceAccount = (bool?)value;
                    break;
                case "jobtitle":
                    JobTitle = (string)value;
                    break;
                case "languageid":
                    LanguageId = ToGuid(value);
                    break;
                case "lastpasswordchangeddate":
                    LastPasswordChangedDate = (DateTime?)value;
                    break;
                case "owningbusinessunitid":
                    OwningBusinessUnitId = ToGuid(value);
                    break;
                case "profilephotoid":
                    ProfilePhotoId = ToGuid(value);
                    break;
                case "pushappointments":
                    PushAppointments = (bool?)value;
                    break;
                case "recordsperpageid":
                    RecordsPerPageId = (int?)value;
                    break;
                case "secureemailaddress":
                    SecureEmailAddress = (string)value;
                    break;
                case "timezoneid":
                    TimeZoneId = (string)value;
                    break;
                case "tracelevelid":
                    TraceLevelId = (int?)value;
                    break;
                case "username":
                    UserName = (string)value;
                    break;
                case "usernumber":
                    UserNumber = (int?)value;
                    break;
                case "workemail":
                    WorkEmail = (string)value;
                    break;
                case "workphonelandline":
                    WorkPhoneLandline = (string)value;
                    break;
                case "workphonemobile":
                    WorkPhoneMobile = (string)value;
                    break;
                // The key case uses the constant, which C# allows as a case label. Unlike the
                // other Guid cases, it takes .Value of ToGuid's result, so the key must convert to
                // an actual Guid. Id is then copied from DataId so both hold the same key.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
                case "workinmultipleteams":
                    WorkInMultipleTeams = (bool?)value;
                    break;
                case "resynctokendatetime":
                    ResyncTokenDateTime = (DateTime?)value;
                    break;
                case "employeetypeid":
                    EmployeeTypeId = (int?)value;
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            return default(T);
        }

        /// <summary>
        /// Reads Id.Value, so Id must already hold the key, normally set by the systemuserid case
        /// in SetValue.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                return Id.Value;
            }
        }

        /// <summary>
        /// StoreByName, StoreByGroupId1 and StoreByGroupId2 each return false, and CacheGroupId2
        /// and the three field-name properties return constants. Only CacheGroupId1 and Name vary
        /// per user.
        /// </summary>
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

        /// <summary>
        /// Name is the user's FullName. It is null when the fullname column was null or was never
        /// applied.
        /// </summary>
        public string Name
        {
            get
            {
                return FullName;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId2
        {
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
