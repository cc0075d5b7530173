/*
 * Defines the field-keyed BusinessData record for the systemsetting table, whose typed properties
 * read and write named columns through the base getters and indexer. GetFieldNames supplies the
 * column list both for this class's queries and for SystemSetting's. The Fields values are the
 * keys that SystemSetting.SetValue and ToBusinessData spell as literals. The static
 * RetriveByIdQuery lets a caller choose columns, while the override and RetriveMultipleQuery use
 * the full list.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    /// <summary>
    /// システムパラメータ
    /// </summary>
    public class SystemSettingRecord : BusinessData
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemsetting";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemsettingid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "name";
        /// <summary>フィールド一覧</summary>
        public static string[] GetFieldNames()
        {
            // A fresh array each call: the table's six own columns, the primary key, and
            // CreatedBy, CreatedOn, ModifiedBy, ModifiedOn and ValidForExport from BusinessData.
            return new[]
            {
                BusinessData.Fields.CreatedBy,
                BusinessData.Fields.CreatedOn,
                Fields.Description,
                Fields.EncryptedValue,
                Fields.Inactive,
                Fields.IsEncrypted,
                BusinessData.Fields.ModifiedBy,
                BusinessData.Fields.ModifiedOn,
                Fields.Name,
                Fields.SettingValue,
                DatabasePrimaryKeyName,
                BusinessData.Fields.ValidForExport
            };
        }

        /// <summary>
        /// These strings must match the lowercase literals in SystemSetting.SetValue and
        /// ToBusinessData, since values move between the two classes only under these keys.
        /// </summary>
        public static class Fields
        {
            public static readonly string Description = "description";
            public static readonly string EncryptedValue = "encryptedvalue";
            public static readonly string Inactive = "inactive";
            public static readonly string IsEncrypted = "isencrypted";
            public static readonly string Name = "name";
            public static readonly string SettingValue = "settingvalue";
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemSettingRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>説明</summary>
        [IgnoreDataMember]
        public string Description
        {
            get { return this.GetFieldValue<string>(Fields.Description); }
            set { this[Fields.Description] = value; }
        }
        /// <summary>暗号化された値</summary>
        [IgnoreDataMember]
        public string EncryptedValue
        {
            // Held as a plain string; no decryption happens in this class, only in
            // SystemSetting.GetValue.
            get { return this.GetFieldValue<string>(Fields.EncryptedValue); }
            set { this[Fields.EncryptedValue] = value; }
        }
        /// <summary>無効化フラグ</summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>暗号化しているかどうかのフラグ</summary>
        [IgnoreDataMember]
        public bool? IsEncrypted
        {
            get { return this.GetFieldValue<bool?>(Fields.IsEncrypted); }
            set { this[Fields.IsEncrypted] = value; }
        }
        /// <summary>システムパラメータの名称</summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return this.GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        /// <summary>システムパラメータに設定しているデータ</summary>
        [IgnoreDataMember]
        public string SettingValue
        {
            // Stored as text whatever the setting's meaning; SystemSetting.GetValue turns it into
            // the caller's type with FromString.
            get { return this.GetFieldValue<string>(Fields.SettingValue); }
            set { this[Fields.SettingValue] = value; }
        }
        #endregion

        /// <summary>
        /// The caller chooses the columns; the And filter carries only the primary key condition,
        /// and includeDisplayNameData is set on the query as given.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }
        /// <summary>
        /// Forwards to the static overload with the full column list, passing includeFormattedData
        /// as includeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// No condition is added, so every row is covered, inactive ones included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            return query;
        }
    }
}
