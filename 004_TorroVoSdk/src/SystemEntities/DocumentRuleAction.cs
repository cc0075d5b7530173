/*
 * Maps one row of the documentruleaction table to a typed, serializable object that takes part in
 * caching. Rows come in through SetValue, which is called with one column name and value at a time
 * and fills the nullable properties. ToBusinessData goes the other way and copies every property
 * into a DocumentRuleActionRecord under the same lowercase column names. Both query builders take
 * their column list from DocumentRuleActionRecord.GetFieldNames, so that record and this class
 * must agree on column names. The ICacheData members at the end tell the cache how to key
 * instances: group 1 is enabled and keyed by the parent rule id, while name keys and group 2 are
 * disabled.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// 文章ルールアクション
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class DocumentRuleAction : CachedInstance, ICacheData
    {
        /// <summary>
        /// このメタデータのデータベースのテーブル名
        /// </summary>
        public const string DatabaseTableName = "documentruleaction";

        /// <summary>
        /// このメタデータデータベースの主キーの名前
        /// </summary>
        public const string DatabasePrimaryKeyName = "documentruleactionid";

        /// <summary>
        /// このメタデータのプライマリー フィールドの名前
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// 文章ルールアクションのコンストラクター
        /// </summary>
        public DocumentRuleAction():
            base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string actionname { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? conditionblocktypeid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentpicklistvalueid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentquestionidentifierid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentrulegroupconditionid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentruleid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentrulestepid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentsectionid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? documentsectionquestionid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? EmptyAnswers { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? formulaid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? inputvaluetypeid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string message { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? multichoiceanswerid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? multiresponseanswerid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string name { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? order { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? parentruleid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? ruleactionsetupid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? ruleplaceholderid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string script { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? TargetBusinessObjectFieldId{ get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? targetdocumentquestionidentifierid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? targetruleplaceholderid { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string titletext { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string value { get; set; }

        /// <summary>
        /// データメンバー
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? WorkflowId { get; set; }

        #region Non Mapping

        /// <summary>
        /// 入力値タイプ（Convenience)
        /// </summary>
        public InputValueType InputValueType
        {
            // A null inputvaluetypeid reads as InputValueType.Undefined. A stored integer is cast
            // without a range check, so a number with no matching enum member comes back as that
            // raw number typed as the enum.
            get { return this.inputvaluetypeid != null ? (InputValueType)this.inputvaluetypeid.Value : InputValueType.Undefined; }
            // The setter always stores the enum's integer, so assigning Undefined writes its
            // number rather than clearing the column to null.
            set { this.inputvaluetypeid = (int)value; }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// ID で返すクエリを作ります
        /// </summary>
        /// <param name="id">主キー</param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The query selects the columns listed by DocumentRuleActionRecord, so a new column
            // must be added there and given a case in SetValue before it comes back filled.
            DataQuery query = new DataQuery(DatabaseTableName, DocumentRuleActionRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new Sdk.Query.DataFilter(Enums.LogicalOperator.And);
            // With a single equality condition on the primary key under an AND filter, the query
            // matches only rows whose documentruleactionid equals id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// メタデータすべてのデータを取得するクエリを作ります。
        /// </summary>
        /// <param name="includeInactive">使用化のデータを含む場合はtrue</param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Unless includeInactive is true, only rows whose inactive column is false are
            // returned.
            DataQuery query = new DataQuery(DatabaseTableName, DocumentRuleActionRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// 指定されたフィールドとバリューを設定します。
        /// </summary>
        /// <param name="field">フィールド</param>
        /// <param name="value">バリュー</param>
        internal override void SetValue(string field, object value)
        {
            // A null value returns at once, so loading a null column leaves the property as it was
            // instead of clearing it.
            if (value == null)
            {
                return;
            }
            // The field name is lowered before matching, so any letter case reaches the same
            // label. A null field throws NullReferenceException here, and a name with no case
            // label is ignored without error.
            switch (field.ToLower())
            {
                case "actionname":
                    // A direct string cast throws InvalidCastException for any non-string value.
                    this.actionname = (string)value;
                    break;
                case "conditionblocktypeid":
                    // An (int?) unboxing cast succeeds only on a boxed int. A boxed long or short
                    // throws InvalidCastException, so the source must supply this column as Int32;
                    // the same applies to inputvaluetypeid and order.
                    this.conditionblocktypeid = (int?)value;
                    break;
                case "documentpicklistvalueid":
                    this.documentpicklistvalueid = ToGuid(value);
                    break;
                case "documentquestionidentifierid":
                    this.documentquestionidentifierid = ToGuid(value);
                    break;
                case "documentrulegroupconditionid":
                    this.documentrulegroupconditionid = ToGuid(value);
                    break;
                case "documentruleid":
                    this.documentruleid = ToGuid(value);
                    break;
                case "documentrulestepid":
                    this.documentrulestepid = ToGuid(value);
                    break;
                case "documentsectionid":
                    this.documentsectionid = ToGuid(value);
                    break;
                case "documentsectionquestionid":
                    this.documentsectionquestionid = ToGuid(value);
                    break;
                case "emptyanswers":
                    // Pascal-cased properties such as EmptyAnswers, Inactive,
                    // TargetBusinessObjectFieldId and WorkflowId still need all-lowercase labels,
                    // because the switch compares against the lowered field name. The (bool?) cast
                    // accepts only a boxed bool.
                    this.EmptyAnswers = (bool?)value;
                    break;
                case "formulaid":
                    this.formulaid = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "inputvaluetypeid":
                    this.inputvaluetypeid = (int?)value;
                    break;
                case "message":
                    this.message = (string)value;
                    break;
                case "multichoiceanswerid":
                    this.multichoiceanswerid = ToGuid(value);
                    break;
                case "multiresponseanswerid":
                    this.multiresponseanswerid = ToGuid(value);
                    break;
                case "name":
                    this.name = (string)value;
                    break;
                case "order":
                    this.order = (int?)value;
                    break;
                case "parentruleid":
                    this.parentruleid = ToGuid(value);
                    break;
                case "ruleactionsetupid":
                    this.ruleactionsetupid = ToGuid(value);
                    break;
                case "ruleplaceholderid":
                    this.ruleplaceholderid = ToGuid(value);
                    break;
                case "script":
                    this.script = (string)value;
                    break;
                case "targetbusinessobjectfieldid":
                    this.TargetBusinessObjectFieldId = ToGuid(value);
                    break;
                case "targetdocumentquestionidentifierid":
                    this.targetdocumentquestionidentifierid = ToGuid(value);
                    break;
                case "targetruleplaceholderid":
                    this.targetruleplaceholderid = ToGuid(value);
                    break;
                case "titletext":
                    this.titletext = (string)value;
                    break;
                case "value":
                    this.value = (string)value;
                    break;
                case "workflowid":
                    this.WorkflowId = ToGuid(value);
                    break;
                // A const can serve as a case label, and this one is already lowercase, so the
                // lowered key column matches it.
                case DatabasePrimaryKeyName:
                    // .Value requires ToGuid to return a non-null Guid, otherwise
                    // InvalidOperationException is thrown. Both DataId and Id receive the key, so
                    // the two identities stay equal.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// メタデータのバリューを持つ DataRecord クラスに変換します
        /// </summary>
        public override T ToBusinessData<T>()
        {
            // A fresh record is built on each call, and all 28 mapped properties are written under
            // the lowercase keys that SetValue matches.
            BusinessData d = new DocumentRuleActionRecord();
            // Null properties are assigned as null entries too, unlike SetValue, which skips null
            // values.
            d["actionname"] = this.actionname;
            d["conditionblocktypeid"] = this.conditionblocktypeid;
            d["documentpicklistvalueid"] = this.documentpicklistvalueid;
            d["documentquestionidentifierid"] = this.documentquestionidentifierid;
            d["documentrulegroupconditionid"] = this.documentrulegroupconditionid;
            d["documentruleid"] = this.documentruleid;
            d["documentrulestepid"] = this.documentrulestepid;
            d["documentsectionid"] = this.documentsectionid;
            d["documentsectionquestionid"] = this.documentsectionquestionid;
            d["emptyanswers"] = this.EmptyAnswers;
            d["formulaid"] = this.formulaid;
            d["inactive"] = this.Inactive;
            d["inputvaluetypeid"] = this.inputvaluetypeid;
            d["message"] = this.message;
            d["multichoiceanswerid"] = this.multichoiceanswerid;
            d["multiresponseanswerid"] = this.multiresponseanswerid;
            d["name"] = this.name;
            d["order"] = this.order;
            d["parentruleid"] = this.parentruleid;
            d["ruleactionsetupid"] = this.ruleactionsetupid;
            d["ruleplaceholderid"] = this.ruleplaceholderid;
            d["script"] = this.script;
            d["targetbusinessobjectfieldid"] = this.TargetBusinessObjectFieldId;
            d["targetdocumentquestionidentifierid"] = this.targetdocumentquestionidentifierid;
            d["targetruleplaceholderid"] = this.targetruleplaceholderid;
            d["titletext"] = this.titletext;
            d["value"] = this.value;
            d["workflowid"] = this.WorkflowId;
            // The key is assigned only once DataId holds a non-empty Guid. An instance that never
            // received its key therefore gives the record no documentruleactionid value from this
            // method.
            if (this.DataId != Guid.Empty)
            {
                // This literal equals DatabasePrimaryKeyName.
                d["documentruleactionid"] = this.DataId;
            }
            // The as operator yields null instead of throwing when T is not a type that
            // DocumentRuleActionRecord converts to by reference, so callers must ask for a
            // compatible type.
            return d as T;
        }
        #endregion

#region ICacheData メンバー

/// <summary>
/// The cache name comes from actionname, not from the name column that PrimaryFieldName refers to.
/// </summary>
public string Name { get { return actionname; } }

public bool StoreByName { get { return false; } }

/// <summary>
/// Group 1 is the only enabled grouping and is keyed by the parent rule. Group 2 reports false and
/// Guid.Empty.
/// </summary>
public bool StoreByGroupId1 { get { return true; } }

/// <summary>
/// A null parentruleid maps to Guid.Empty, so every action without a parent rule reports the same
/// group key.
/// </summary>
public Guid CacheGroupId1 { get { return parentruleid != null ? parentruleid.Value : Guid.Empty; } }

public bool StoreByGroupId2 { get { return false; } }

public Guid CacheGroupId2 { get { return Guid.Empty; } }

/// <summary>
/// All three field-name members return empty strings.
/// </summary>
public string GroupId1Field { get { return ""; } }

public string GroupId2Field { get { return ""; } }

public string CacheNameField { get { return ""; } }

#endregion
    }
}
