/*
 * Holds one system parameter row as a cached data-contract object and reads its stored value as a
 * typed result. The query builders take their columns from SystemSettingRecord.GetFieldNames,
 * SetValue fills the properties column by column, and ToBusinessData copies them back into a
 * SystemSettingRecord. The ICacheData members return constants, so every setting describes itself
 * to the cache in the same way. GetValue picks the stored text by IsEncrypted, decrypting
 * EncryptedValue on first use and keeping the plain text in a private field for later calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemSetting : CachedInstance, ICacheData
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemsetting";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemsettingid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "name";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemSetting()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>説明</summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>暗号化された値</summary>
        [DataMember]
        public string EncryptedValue { get; set; }
        /// <summary>無効化フラグ</summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>暗号化しているかどうかのフラグ</summary>
        [DataMember]
        public bool? IsEncrypted { get; set; }
        /// <summary>システムパラメータの名称</summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>システムパラメータに設定しているデータ</summary>
        [DataMember]
        public string SettingValue { get; set; }
        #endregion

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Builds an And filter whose only condition is the primary key equal to id, over the
            // full SystemSettingRecord column list.
            var query = new DataQuery(DatabaseTableName, SystemSettingRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive settings are returned only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, SystemSettingRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // Null values leave properties unchanged, and after lowering, names without a case
            // below are dropped without error.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "description": this.Description = (string)value; return;
                case "encryptedvalue": this.EncryptedValue = (string)value; return;
                case "inactive": this.Inactive = (bool?)value; return;
                // GetValue reads EncryptedValue when this flag is true and SettingValue otherwise,
                // so the flag decides which loaded column is used.
                case "isencrypted": this.IsEncrypted = (bool?)value; return;
                case "name": this.Name = (string)value; return;
                case "settingvalue": this.SettingValue = (string)value; return;

                case "systemsettingid":
                    // The key must convert to a non-null Guid, since Value throws otherwise; Id is
                    // kept equal to DataId.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;
            }
        }

        public override T ToBusinessData<T>()
        {
            var record = new SystemSettingRecord();

            record["description"] = this.Description;
            record["encryptedvalue"] = this.EncryptedValue;
            record["inactive"] = this.Inactive;
            record["isencrypted"] = this.IsEncrypted;
            record["name"] = this.Name;
            record["settingvalue"] = this.SettingValue;
            // The key goes into the record only when DataId is not Guid.Empty; otherwise the
            // record has no systemsettingid entry.
            if (this.DataId != Guid.Empty) record["systemsettingid"] = this.DataId;

            // Returns null rather than throwing when T is not SystemSettingRecord or a base type
            // of it.
            return record as T;
        }

        #region ICacheData Members
        /// <summary/>[DocLangJa <summary>システム名でキャッシュを取得 データストアのみ</summary>DocLangJa]
        /// <summary/>[DocLang <summary>Use System Name to get the data in cache. DataStore Only</summary>DocLang]
        public bool StoreByName { get { return false; } }
        /// <summary>
        /// Both group switches return false, in line with the constant Guid.Empty group ids and
        /// empty field names that follow.
        /// </summary>
        public bool StoreByGroupId1 { get { return false; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId1 { get { return Guid.Empty; } }
        public Guid CacheGroupId2 { get { return Guid.Empty; } }
        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        /// <summary>
        /// Returns the PrimaryFieldName constant, the name column.
        /// </summary>
        public string CacheNameField { get { return PrimaryFieldName; } }
        #endregion

        /// <summary>
        /// Not a DataMember, so DataContract serialization leaves it out and a deserialized
        /// instance decrypts again on its first GetValue call.
        /// </summary>
        private string _value = null;
        public T GetValue<T>()
        {
            // A null IsEncrypted counts as false, so such a setting takes the plain SettingValue
            // path.
            if (this.IsEncrypted.GetValueOrDefault())
            {
                if (this.EncryptedValue.IsEmpty()) return default(T);

                // Decryption runs only while _value is empty by IsEmpty; once filled, later calls
                // reuse _value without reading EncryptedValue again.
                if (this._value.IsEmpty()) this._value = LorvoVia.Foundation.Encryption.Encryptor.Decrypt(this.EncryptedValue);
                return this._value.FromString<T>();
            }

            // Only null returns default(T) here; an empty string is still handed to FromString for
            // conversion.
            if (this.SettingValue == null) return default(T);

            return this.SettingValue.FromString<T>();
        }
    }
}
