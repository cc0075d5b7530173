using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Website security profile
    /// </summary>
    [DataContract]
    public class WebsiteSecurityProfile : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websitesecurityprofile";
        public const string DatabasePrimaryKeyName = "websitesecurityprofileid";

        public const string PrimaryFieldName = "name";
        #endregion

        #region ICachedData required properties
        /// <summary>
        /// cache group id (primary)
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // Grouped by its own id, but StoreByGroupId1 is false, so that id is not used for
                // grouping.
                return this.DataId;
            }
        }

        /// <summary>
        /// store by name?
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// store by group id (primary)?
        /// </summary>
        public bool StoreByGroupId1
        {
            // Profiles are not grouped per website in the cache, even though each one carries
            // WebsiteId.
            get { return false; }
        }

        /// <summary>
        /// store by group id (secondary)?
        /// </summary>
        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// cache group id (secondary)
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// group id (primary) field name
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// grousp id (secondary) field name
        /// </summary>
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// cache name field name
        /// </summary>
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise
        /// </summary>
        public WebsiteSecurityProfile() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, WebsiteSecurityProfileRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>Retrieve multiple query
        /// </summary>
        /// <param name="includeInactive"></param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // includeInactive is ignored; all profiles are returned.
            return new DataQuery(DatabaseTableName, WebsiteSecurityProfileRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>Set value by field name
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        internal override void SetValue(string field, object value)
        {
            // Null values are skipped rather than clearing the property.
            if (value == null) { return; }
            switch (field.ToLower())
            {
                case "isdefault":
                    // Must be a boxed bool; other types throw on unboxing.
                    this.IsDefault = (Boolean?)value; break;
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "pagesaccessjson":
                    this.PagesAccessJson = (string)value; break;
                case "profilejson":
                    this.ProfileJson = (string)value; break;
                case "recordsaccessjson":
                    this.RecordsAccessJson = (string)value; break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value); break;
                case DatabasePrimaryKeyName:
                    // Throws if the key value cannot be converted to a Guid.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsiteSecurityProfileRecord();
            data["isdefault"] = this.IsDefault;
            data[PrimaryFieldName] = this.Name;
            data["pagesaccessjson"] = this.PagesAccessJson;
            data["profilejson"] = this.ProfileJson;
            data["recordsaccessjson"] = this.RecordsAccessJson;
            data["websiteid"] = this.WebsiteId;
            // Key included only when DataId is set, so new records get no key.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Is Default Profile?
        /// </summary>
        [DataMember]
        public Boolean? IsDefault { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Pages Access (json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String PagesAccessJson { get; set; }

        /// <summary>Profile (json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String ProfileJson { get; set; }

        /// <summary>Records Access (json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String RecordsAccessJson { get; set; }

        /// <summary>Website
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }
        #endregion
    }
}
