using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Encryption;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Website setting data
    /// </summary>
    [DataContract]
    public class WebsiteSetting : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websitesetting";
        public const string DatabasePrimaryKeyName = "websitesettingid";

        public const string PrimaryFieldName = "name";
        #endregion

        #region Private Fields
        private string _value;
        #endregion

        #region ICachedData required properties
        /// <summary>
        /// cache group id (primary)
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // Throws when WebsiteId is null, so a setting must have its website set before it
                // is cached by group.
                return this.WebsiteId.Value;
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
            get { return true; }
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
                // Property-name casing here, while WebsiteResourceFile returns the lowercase
                // column name; keep each as it stands, since the cache reads this string.
                return "WebsiteId";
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

        #region Public Functions
        /// <summary>
        /// Gets an encrypted or clear text string as T.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetValue<T>()
        {
            // A null IsEncrypted counts as not encrypted, so the clear-text SettingValue is read.
            if (this.IsEncrypted.GetValueOrDefault())
            {
                // With no cipher text there is nothing to decrypt; default(T) is returned and the
                // cached _value is left untouched.
                if (EncryptedValue.IsEmpty())
                {
                    return default(T);
                }
                else if (_value.IsEmpty())
                {
                    // Decrypts once and keeps the clear text in _value, so later reads skip the
                    // decryptor. Setting EncryptedValue afterwards does not clear _value, so the
                    // old clear text is still returned.
                    _value = Encryptor.Decrypt(this.EncryptedValue);
                }
                return this._value.FromString<T>();
            }
            else
            {
                // A null SettingValue gives default(T), for example 0 for int or null for string,
                // rather than parsing null.
                return this.SettingValue == null ? default(T) : this.SettingValue.FromString<T>();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise
        /// </summary>
        public WebsiteSetting() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects every column the record type lists, then filters on the primary key alone.
            var query = new DataQuery(DatabaseTableName, WebsiteSettingRecord.GetFieldNames())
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
            // includeInactive is not used, and no filter is set, so every row in the table is
            // returned.
            return new DataQuery(DatabaseTableName, WebsiteSettingRecord.GetFieldNames())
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
            // A null column value leaves the property as it was rather than clearing it, so a
            // reused instance can keep stale values.
            if (value == null) { return; }
            // Field names are matched lower-case, so the case labels and the constants must stay
            // lower-case.
            switch (field.ToLower())
            {
                case "description":
                    this.Description = (string)value; break;
                case "encryptedvalue":
                    this.EncryptedValue = (string)value; break;
                case "isencrypted":
                    this.IsEncrypted = (Boolean?)value; break;
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "settingvalue":
                    this.SettingValue = (string)value; break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value); break;
                case DatabasePrimaryKeyName:
                    // The key column must hold a value ToGuid can convert; a null result throws
                    // when .Value is read.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsiteSettingRecord();
            data["description"] = this.Description;
            data["encryptedvalue"] = this.EncryptedValue;
            // Written even when null, so the stored flag mirrors the property exactly.
            data["isencrypted"] = this.IsEncrypted;
            data[PrimaryFieldName] = this.Name;
            data["settingvalue"] = this.SettingValue;
            data["websiteid"] = this.WebsiteId;
            // An empty DataId leaves the key out of the record, which lets a new record be told
            // apart from an existing one.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            // Returns null when T is not a type the WebsiteSettingRecord can be cast to.
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Description
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String Description { get; set; }

        /// <summary>Encrypted value
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String EncryptedValue { get; set; }

        /// <summary>Is Encrypted
        /// </summary>
        [DataMember]
        public Boolean? IsEncrypted { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Setting Value
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String SettingValue { get; set; }

        /// <summary>Website
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }
        #endregion
    }
}
