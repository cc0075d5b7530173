/*
 * Maps records of the websitepointofcontact table onto a BusinessData subclass holding contact
 * details for a website. Typed properties read values by column name from the base class and write
 * them through its indexer, and the status is an integer with a name and a pick-list code.
 * GetFieldNames also lists ownerid and owningbusinessunitid, which have no typed properties here
 * and must be reached by column name. No query methods are declared, so the ones inherited from
 * BusinessData apply.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイト窓口
    /// </summary>
    [DataContract]
    public class WebsitePointOfContact : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitepointofcontact";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitepointofcontactid";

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
            // Nine columns in a new array on each call, including ownerid and
            // owningbusinessunitid, which have no matching properties in this class. The method is
            // static and hides the base one, and no method in this class calls it.
            return new string[] {
                "address", 
                "email", 
                PrimaryFieldName, 
                "ownerid", 
                "owningbusinessunitid", 
                "phone", 
                "statusid", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsitePointOfContact()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// 住所
        /// </summary>
        [IgnoreDataMember]
        public string Address {
            // Address, Email and Phone are stored as plain strings, with no format checking in
            // this class.
            get { return this.GetFieldValue<string>("address"); }
            set { this["address"] = value; }
        }

        /// <summary>
        /// 電子メール
        /// </summary>
        [IgnoreDataMember]
        public string Email {
            get { return this.GetFieldValue<string>("email"); }
            set { this["email"] = value; }
        }

        /// <summary>
        /// 窓口名
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// 電話
        /// </summary>
        [IgnoreDataMember]
        public string Phone {
            get { return this.GetFieldValue<string>("phone"); }
            set { this["phone"] = value; }
        }

        /// <summary>
        /// ステータス / Status
        /// </summary>
        [IgnoreDataMember]
        public int? StatusId {
            // The type is nullable, so a record with no status returns null.
            get { return this.GetFieldValue<int?>("statusid"); }
            set { this["statusid"] = value; }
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
        /// ステータス / Status
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdName {
            // StatusIdName and StatusIdCode both look up "statusid". The name can be set through
            // the base reference accessors, while the code from GetPickListCode is read-only.
            get { return GetReferenceFieldValueName("statusid"); }
            set { SetReferenceFieldValueName("statusid", value); }
        }

        /// <summary>
        /// ステータス / Status
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdCode {
            get { return GetPickListCode("statusid"); }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            // Reads and writes the reference display name for "websiteid", separate from
            // WebsiteId.
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            public static readonly string Address = "address";
            public static readonly string Email = "email";
            /// <summary>
            /// Inactive is listed here but not in GetFieldNames, and neither owner column appears
            /// here, so the two lists differ in both directions.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string Phone = "phone";
            public static readonly string StatusId = "statusid";
            public static readonly string WebsiteId = "websiteid";

        }
    }
}
