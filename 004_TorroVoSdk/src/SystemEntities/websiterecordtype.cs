/*
 * Maps records of the websiterecordtype table onto a BusinessData subclass that links a website to
 * a record type and holds per-link flags: create, retrieve by ID, retrieve many, update, secure,
 * visible and valid for consent. It also references a data view. Each flag is a nullable bool read
 * by column name through the base class, and the class only stores the flags without acting on
 * them. GetFieldNames gives the full column list. No query methods are declared here, so the ones
 * inherited from BusinessData apply.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイト業務
    /// </summary>
    [DataContract]
    public class WebsiteRecordType : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websiterecordtype";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websiterecordtypeid";

        /// <summary>
        /// The Name property reads the literal "name", so this value and that literal must stay
        /// equal.
        /// </summary>
        public new const string PrimaryFieldName = "name";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Twelve columns in a new array on each call. The method is static and hides the base
            // one, and no method in this class calls it.
            return new string[] {
                "cancreate", 
                "canretrievebyid", 
                "canretrievemultiple", 
                "canupdate", 
                "dataviewid", 
                "issecure", 
                "isvalidforconsent", 
                "isvisible", 
                PrimaryFieldName, 
                "recordtypeid", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteRecordType()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// 追加可能
        /// </summary>
        [IgnoreDataMember]
        public bool? CanCreate {
            // Like the other permission flags below, this is nullable, so code that checks it must
            // decide whether null allows or denies the operation. This class applies no default.
            get { return this.GetFieldValue<bool?>("cancreate"); }
            set { this["cancreate"] = value; }
        }

        /// <summary>
        /// 主キー指定参照可能
        /// </summary>
        [IgnoreDataMember]
        public bool? CanRetrieveById {
            get { return this.GetFieldValue<bool?>("canretrievebyid"); }
            set { this["canretrievebyid"] = value; }
        }

        /// <summary>
        /// 複数参照可能
        /// </summary>
        [IgnoreDataMember]
        public bool? CanRetrieveMultiple {
            get { return this.GetFieldValue<bool?>("canretrievemultiple"); }
            set { this["canretrievemultiple"] = value; }
        }

        /// <summary>
        /// 更新可能
        /// </summary>
        [IgnoreDataMember]
        public bool? CanUpdate {
            get { return this.GetFieldValue<bool?>("canupdate"); }
            set { this["canupdate"] = value; }
        }

        /// <summary>
        /// データビューID
        /// </summary>
        [IgnoreDataMember]
        public Guid? DataViewId {
            // The data view link, cast from GetGuidValue to Guid?, so null means no view is
            // linked.
            get { return (Guid?)this.GetGuidValue("dataviewid"); }
            set { this["dataviewid"] = value; }
        }

        /// <summary>
        /// 業務データを操作する場合にユーザーの認証を必須とするか
        /// </summary>
        [IgnoreDataMember]
        public bool? IsSecure {
            // Stores the flag only. Nothing in this class checks authentication, and null is
            // possible as well as true and false.
            get { return this.GetFieldValue<bool?>("issecure"); }
            set { this["issecure"] = value; }
        }

        /// <summary>
        /// 同意に使用可能
        /// </summary>
        [IgnoreDataMember]
        public bool? IsValidForConsent {
            get { return this.GetFieldValue<bool?>("isvalidforconsent"); }
            set { this["isvalidforconsent"] = value; }
        }

        /// <summary>
        /// 可視化するか
        /// </summary>
        [IgnoreDataMember]
        public bool? IsVisible {
            get { return this.GetFieldValue<bool?>("isvisible"); }
            set { this["isvisible"] = value; }
        }

        /// <summary>
        /// ウェブサイト業務名
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// 業務
        /// </summary>
        [IgnoreDataMember]
        public Guid? RecordTypeId {
            // The linked record type. Its display name is read and written separately through
            // RecordTypeIdName.
            get { return (Guid?)this.GetGuidValue("recordtypeid"); }
            set { this["recordtypeid"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public Guid? WebsiteId {
            get { return (Guid?)this.GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        /// <summary>
        /// データビュー
        /// </summary>
        [IgnoreDataMember]
        public string DataViewIdName {
            // Each Name property below reads and writes the reference display name stored under
            // the same column as its ID property, without changing the ID.
            get { return GetReferenceFieldValueName("dataviewid"); }
            set { SetReferenceFieldValueName("dataviewid", value); }
        }

        /// <summary>
        /// 業務 / Record Type
        /// </summary>
        [IgnoreDataMember]
        public string RecordTypeIdName {
            get { return GetReferenceFieldValueName("recordtypeid"); }
            set { SetReferenceFieldValueName("recordtypeid", value); }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            public static readonly string CanCreate = "cancreate";
            public static readonly string CanRetrieveById = "canretrievebyid";
            public static readonly string CanRetrieveMultiple = "canretrievemultiple";
            public static readonly string CanUpdate = "canupdate";
            public static readonly string DataViewId = "dataviewid";
            /// <summary>
            /// Inactive is listed here but not in GetFieldNames, so a field list taken from
            /// GetFieldNames does not include it.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string IsSecure = "issecure";
            public static readonly string IsValidForConsent = "isvalidforconsent";
            public static readonly string IsVisible = "isvisible";
            public static readonly string Name = "name";
            public static readonly string RecordTypeId = "recordtypeid";
            public static readonly string WebsiteId = "websiteid";

        }
    }
}
