/*
 * Wraps one record of the pathway table as a typed object over the column storage that
 * BusinessData holds. Each typed property reads its column through a base getter and writes it
 * through the string indexer, so the property and a raw this["column"] access share one stored
 * value under the same key. The Previous properties and the HasChanged flags read that same key
 * through the base class's pre-save and change-tracking helpers. The localized date methods pass a
 * caller's IUserSetting to base helpers. GetFieldNames feeds the two query builders at the end,
 * which produce the DataQuery used to load one record by id or many records.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;

using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Marked as a data contract, but every typed wrapper below carries IgnoreDataMember, so none
    /// of the properties declared in this class become serialized data members themselves.
    /// </summary>
    [DataContract]
    public class Pathway : BusinessData
    {
        /// <summary>
        /// Table name used by both query builders. The constructor passes the same text as its own
        /// literal, so renaming the table means changing both places.
        /// </summary>
        public const string DatabaseTableName     = "pathway";
        /// <summary>
        /// Key column: the single equality condition in RetriveByIdQuery tests it, and
        /// GetFieldNames lists it, so a by-id load also returns the key.
        /// </summary>
        public const string DatabasePrimaryKeyName = "pathwayid";
        /// <summary>
        /// Column behind Name, PreviousName and NameHasChanged, and GetFieldNames also picks it up.
        /// Changing this constant moves all four together.
        /// </summary>
        public const string PrimaryFieldName = "name";

        #region Constructor

        /// <summary>
        /// Hands the table and key names to BusinessData as literals equal to DatabaseTableName and
        /// DatabasePrimaryKeyName.
        /// </summary>
        public Pathway() : base("pathway", "pathwayid") { }

        #endregion


        #region  Declaring and Fill Property of using when save need data.

        /// <summary>
        /// Builds a new array on every call, so a caller may modify the result without affecting
        /// later calls. The 16 names are the column set that both query builders request. Besides
        /// the typed columns, the array carries ownerid, owningbusinessunitid, the key,
        /// regardingidname and regardingidtablename, none of which has an entry in Fields.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{ 
                "childrenmodifiedbyid", 
                "childrenmodifiedon", 
                "daysinprocess", 
                "enddatetime", 
                "inactive", 
                PrimaryFieldName, 
                "ownerid", 
                "owningbusinessunitid", 
                DatabasePrimaryKeyName, 
                "pathwaysetupid", 
                "regardingid", 
                "regardingidname", 
                "regardingidtablename", 
                "startdatetime", 
                "statusid", 
                "timeinprocess"
            };
        }

        /// <summary>
        /// Column-name strings for callers that build queries or use the indexer directly. They are
        /// static readonly rather than const, so C# does not accept them where a constant is
        /// required, such as case labels or attribute arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string ChildrenModifiedById = "childrenmodifiedbyid";
        
            public static readonly string ChildrenModifiedOn = "childrenmodifiedon";
        
            public static readonly string DaysInProcess = "daysinprocess";
        
            public static readonly string EndDateTime = "enddatetime";
        
            public static readonly string Inactive = "inactive";
        
            public static readonly string Name = "name";
        
            public static readonly string PathwaySetupId = "pathwaysetupid";
        
            public static readonly string RegardingId = "regardingid";
        
            public static readonly string StartDateTime = "startdatetime";
        
            public static readonly string StatusId = "statusid";
        
            public static readonly string TimeInProcess = "timeinprocess";
        }
        #endregion
            

        #region Define of member

        /// <summary>
        /// 最終更新者
        /// </summary>
        [IgnoreDataMember]
        public Guid? ChildrenModifiedById
        {
             get
             {
                // Lookup columns are read with GetGuidValue rather than GetFieldValue<Guid?>.
                // PathwaySetupId and RegardingId follow the same pattern.
                return this.GetGuidValue("childrenmodifiedbyid");
             }
             set
             {
                // Writes through the base indexer under the same key that the getter,
                // PreviousChildrenModifiedById and ChildrenModifiedByIdHasChanged use, so all of
                // them see this assignment's column.
                this["childrenmodifiedbyid"] = value;
             }
        }

        /// <summary>
        /// 最終更新日時
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ChildrenModifiedOn
        {
             get
             {
                // Typed read of the stored value. For the value converted for a particular user,
                // GetLocalChildrenModifiedOn passes an IUserSetting to the base helper instead.
                return this.GetFieldValue<DateTime?>("childrenmodifiedon");
             }
             set
             {
                this["childrenmodifiedon"] = value;
             }
        }

        /// <summary>
        /// Number of days in process
        /// </summary>
        [IgnoreDataMember]
        public int? DaysInProcess
        {
             get
             {
                // Typed int?, so the property can carry null as well as a day count.
                return this.GetFieldValue<int?>("daysinprocess");
             }
             set
             {
                this["daysinprocess"] = value;
             }
        }

        /// <summary>
        /// End date time
        /// </summary>
        [IgnoreDataMember]
        public DateTime? EndDateTime
        {
             get
             {
                return this.GetFieldValue<DateTime?>("enddatetime");
             }
             set
             {
                this["enddatetime"] = value;
             }
        }

        /// <summary>
        /// 非表示チェックボックス
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Inactive
        {
             get
             {
                return this.GetFieldValue<Boolean?>("inactive");
             }
             set
             {
                this["inactive"] = value;
             }
        }

        /// <summary>
        /// 名前
        /// </summary>
        [IgnoreDataMember]
        public String Name
        {
             get
             {
                // Reads through PrimaryFieldName rather than a literal, so it follows that
                // constant if it changes.
                return this.GetFieldValue<String>(PrimaryFieldName);
             }
             set
             {
                this[PrimaryFieldName] = value;
             }
        }

        /// <summary>
        /// 経過設定マスタID
        /// </summary>
        [IgnoreDataMember]
        public Guid? PathwaySetupId
        {
             get
             {
                return this.GetGuidValue("pathwaysetupid");
             }
             set
             {
                this["pathwaysetupid"] = value;
             }
        }

        /// <summary>
        /// 関連付け先のレコードID
        /// </summary>
        [IgnoreDataMember]
        public Guid? RegardingId
        {
             get
             {
                // RegardingId holds only the referenced record's id. Its display name and target
                // table are reached through the multilookup helpers below with this same
                // "regardingid" key.
                return this.GetGuidValue("regardingid");
             }
             set
             {
                this["regardingid"] = value;
             }
        }

        /// <summary>
        /// List start date time
        /// </summary>
        [IgnoreDataMember]
        public DateTime? StartDateTime
        {
             get
             {
                return this.GetFieldValue<DateTime?>("startdatetime");
             }
             set
             {
                this["startdatetime"] = value;
             }
        }

        /// <summary>
        /// ステータス
        /// </summary>
        [IgnoreDataMember]
        public Int32? StatusId
        {
             get
             {
                return this.GetFieldValue<Int32?>("statusid");
             }
             set
             {
                this["statusid"] = value;
             }
        }

        /// <summary>
        /// Number of times in process (years, months, weeks, days, or hours)
        /// </summary>
        [IgnoreDataMember]
        public int? TimeInProcess
        {
             get
             {
                return this.GetFieldValue<int?>("timeinprocess");
             }
             set
             {
                this["timeinprocess"] = value;
             }
        }


        /// <summary>
        /// 最終更新者名
        /// </summary>
        [IgnoreDataMember]
        public String ChildrenModifiedByIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("childrenmodifiedbyid");
            }
            set
            {
                this.SetReferenceFieldValueName("childrenmodifiedbyid", value);
            }
        }

        /// <summary>
        /// 経過設定マスタ名
        /// </summary>
        [IgnoreDataMember]
        public String PathwaySetupIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("pathwaysetupid");
            }
            set
            {
                this.SetReferenceFieldValueName("pathwaysetupid", value);
            }
        }

        /// <summary>
        /// 関連付け先のレコード名
        /// </summary>
        [IgnoreDataMember]
        public String RegardingIdName
        {
            get
            {
                // Keyed on "regardingid", not on the regardingidname column that GetFieldNames
                // lists. The display name is whatever the multilookup helper returns for the
                // regarding id.
                return this.GetMultilookupDisplayValue("regardingid");
            }
            set
            {
                this.SetMultilookupDisplayValue("regardingid", value);
            }
        }

        /// <summary>
        /// 関連付け先の相手オブジェクト
        /// </summary>
        [IgnoreDataMember]
        public String RegardingIdTableName
        {
            get
            {
                // Returns the object name that the multilookup helper holds for the regarding id.
                // RegardingId, RegardingIdName and this property are three views of one reference,
                // all keyed on "regardingid".
                return this.GetMultilookupBusinessObjectName("regardingid");
            }
            set
            {
                this.SetMultilookupBusinessObjectName("regardingid", value);
            }
        }

        /// <summary>
        /// ステータス
        /// </summary>
        [IgnoreDataMember]
        public String StatusIdName
        {
            get
            {
                // StatusId, StatusIdName and StatusIdCode all use the "statusid" key. The int is
                // the stored value, this getter returns its reference name, and StatusIdCode
                // returns its pick-list code.
                return this.GetReferenceFieldValueName("statusid");
            }
            set
            {
                this.SetReferenceFieldValueName("statusid", value);
            }
        }

        /// <summary>
        /// ステータスコード
        /// </summary>
        [IgnoreDataMember]
        public String StatusIdCode
        {
            get
            {
                // Read-only: there is no setter, and the code is obtained only through
                // GetPickListCode on the stored status.
                return this.GetPickListCode("statusid");
            }
        }

        #endregion

        #region Methods to get value of formatted type

        /// <summary>
        /// 最終更新日時のローカライズされた値を返します。
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalChildrenModifiedOn(IUserSetting userSetting)
        {
             // Only the three date-time columns have localized getters. Each one hands its column
             // key and the caller's user setting to GetLocalDateTimeValue.
             return this.GetLocalDateTimeValue("childrenmodifiedon", userSetting);
        }

        /// <summary>
        /// Get localize value of 最終更新日時.
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public String GetFormattedLocalChildrenModifiedOn(IUserSetting userSetting)
        {
             // String twin of GetLocalChildrenModifiedOn. It goes through
             // GetFormattedLocalDateTimeValue for display text rather than a DateTime?.
             return this.GetFormattedLocalDateTimeValue("childrenmodifiedon", userSetting);
        }

        /// <summary>
        /// List start date time のローカライズされた値を返します。
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalStartDateTime(IUserSetting userSetting)
        {
             // Same localized pattern for startdatetime, with the user setting passed through
             // unchanged.
             return this.GetLocalDateTimeValue("startdatetime", userSetting);
        }

        /// <summary>
        /// Get localize value of List start date time.
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public String GetFormattedLocalStartDateTime(IUserSetting userSetting)
        {
             // Display string for the localized start time.
             return this.GetFormattedLocalDateTimeValue("startdatetime", userSetting);
        }

        /// <summary>
        /// End date time のローカライズされた値を返します。
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalEndDateTime(IUserSetting userSetting)
        {
             // Localized value for enddatetime. Its string twin is GetFormattedLocalEndDateTime
             // below.
             return this.GetLocalDateTimeValue("enddatetime", userSetting);
        }

        /// <summary>
        /// Get localize value of End date time.
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public String GetFormattedLocalEndDateTime(IUserSetting userSetting)
        {
             return this.GetFormattedLocalDateTimeValue("enddatetime", userSetting);
        }

        #endregion

        #region Before update variable

        /// <summary>
        /// 保存前の最終更新者のプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousChildrenModifiedById
        {
            get
            {
                // Previous values are read-only and come from the base GetPrevious helpers under
                // the same keys. After a setter runs, the current and Previous properties for a
                // column can therefore differ.
                return this.GetPreviousGuidValue("childrenmodifiedbyid");
            }
        }

        /// <summary>
        /// 保存前の最終更新者名のプロパティ値を取得する。
        /// </summary>
        public String PreviousChildrenModifiedByIdName
        {
            get
            {
                // The previous name of a lookup is read with the reference-name helper, matching
                // how ChildrenModifiedByIdName reads the current one.
                return this.GetPreviousReferenceFieldValueName("childrenmodifiedbyid");
            }
        }

        /// <summary>
        /// 保存前の最終更新日時のプロパティ値を取得する。
        /// </summary>
        public DateTime? PreviousChildrenModifiedOn
        {
            get
            {
                 return this.GetPreviousFieldValue<DateTime?>("childrenmodifiedon");
            }
        }

        /// <summary>
        /// 保存前のNumber of days in processのプロパティ値を取得する。
        /// </summary>
        public int? PreviousDaysInProcess
        {
            get
            {
                 return this.GetPreviousFieldValue<int?>("daysinprocess");
            }
        }

        /// <summary>
        /// 保存前のEnd date timeのプロパティ値を取得する。
        /// </summary>
        public DateTime? PreviousEndDateTime
        {
            get
            {
                 return this.GetPreviousFieldValue<DateTime?>("enddatetime");
            }
        }

        /// <summary>
        /// 保存前の非表示チェックボックスのプロパティ値を取得する。
        /// </summary>
        public Boolean? PreviousInactive
        {
            get
            {
                 return this.GetPreviousFieldValue<Boolean?>("inactive");
            }
        }

        /// <summary>
        /// 保存前の名前のプロパティ値を取得する。
        /// </summary>
        public String PreviousName
        {
            get
            {
                 // Uses PrimaryFieldName, like Name, so both read the same column.
                 return this.GetPreviousFieldValue<String>(PrimaryFieldName);
            }
        }

        /// <summary>
        /// 保存前の経過設定マスタIDのプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousPathwaySetupId
        {
            get
            {
                return this.GetPreviousGuidValue("pathwaysetupid");
            }
        }

        /// <summary>
        /// 保存前の経過設定マスタ名のプロパティ値を取得する。
        /// </summary>
        public String PreviousPathwaySetupIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("pathwaysetupid");
            }
        }

        /// <summary>
        /// 保存前の関連付け先のレコードIDのプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousRegardingId
        {
            get
            {
                return this.GetPreviousGuidValue("regardingid");
            }
        }

        /// <summary>
        /// 保存前の関連付け先のレコード名のプロパティ値を取得する。
        /// </summary>
        public String PreviousRegardingIdName
        {
            get
            {
                // The previous regarding name goes through the multilookup helper, as
                // RegardingIdName does, rather than the reference-name helper used for the other
                // lookups.
                return this.GetPreviousMultilookupDisplayValue("regardingid");
            }
        }

        /// <summary>
        /// 保存前の関連付け先の相手オブジェクトのプロパティ値を取得する。
        /// </summary>
        public String PreviousRegardingIdTableName
        {
            get
            {
                // Previous target table of the regarding reference, paired with
                // PreviousRegardingId and PreviousRegardingIdName.
                return this.GetPreviousMultilookupBusinessObjectName("regardingid");
            }
        }

        /// <summary>
        /// 保存前のList start date timeのプロパティ値を取得する。
        /// </summary>
        public DateTime? PreviousStartDateTime
        {
            get
            {
                 return this.GetPreviousFieldValue<DateTime?>("startdatetime");
            }
        }

        /// <summary>
        /// 保存前のステータスのプロパティ値を取得する。
        /// </summary>
        public Int32? PreviousStatusId
        {
            get
            {
                 return this.GetPreviousFieldValue<Int32?>("statusid");
            }
        }

        /// <summary>
        /// 保存前のステータスのプロパティ値を取得する。
        /// </summary>
        public String PreviousStatusIdName
        {
            get
            {
                 // Previous reference name for the status. No previous counterpart of StatusIdCode
                 // is defined.
                 return this.GetPreviousReferenceFieldValueName("statusid");
            }
        }

        /// <summary>
        /// 保存前のNumber of times in process (years, months, weeks, days, or hours)のプロパティ値を取得する。
        /// </summary>
        public int? PreviousTimeInProcess
        {
            get
            {
                 return this.GetPreviousFieldValue<int?>("timeinprocess");
            }
        }

        #endregion

        #region Has changed variables

        /// <summary>
        /// 最終更新者が変更を持っているかどうか
        /// </summary>
        public bool ChildrenModifiedByIdHasChanged
        {
            get
            {
                // Each HasChanged flag passes its column key to the base HasChanged. A new column
                // needs its key here, in GetFieldNames and in Fields so the three lists stay in
                // step.
                return this.HasChanged("childrenmodifiedbyid");
            }
        }

        /// <summary>
        /// 最終更新日時が変更を持っているかどうか
        /// </summary>
        public bool ChildrenModifiedOnHasChanged
        {
            get
            {
                return this.HasChanged("childrenmodifiedon");
            }
        }

        /// <summary>
        /// Number of days in processが変更を持っているかどうか
        /// </summary>
        public bool DaysInProcessHasChanged
        {
            get
            {
                return this.HasChanged("daysinprocess");
            }
        }

        /// <summary>
        /// End date timeが変更を持っているかどうか
        /// </summary>
        public bool EndDateTimeHasChanged
        {
            get
            {
                return this.HasChanged("enddatetime");
            }
        }

        /// <summary>
        /// 非表示チェックボックスが変更を持っているかどうか
        /// </summary>
        public bool InactiveHasChanged
        {
            get
            {
                return this.HasChanged("inactive");
            }
        }

        /// <summary>
        /// 名前が変更を持っているかどうか
        /// </summary>
        public bool NameHasChanged
        {
            get
            {
                // Uses PrimaryFieldName so the flag tracks the same column as Name.
                return this.HasChanged(PrimaryFieldName);
            }
        }

        /// <summary>
        /// 経過設定マスタIDが変更を持っているかどうか
        /// </summary>
        public bool PathwaySetupIdHasChanged
        {
            get
            {
                return this.HasChanged("pathwaysetupid");
            }
        }

        /// <summary>
        /// 関連付け先のレコードIDが変更を持っているかどうか
        /// </summary>
        public bool RegardingIdHasChanged
        {
            get
            {
                return this.HasChanged("regardingid");
            }
        }

        /// <summary>
        /// List start date timeが変更を持っているかどうか
        /// </summary>
        public bool StartDateTimeHasChanged
        {
            get
            {
                return this.HasChanged("startdatetime");
            }
        }

        /// <summary>
        /// ステータスが変更を持っているかどうか
        /// </summary>
        public bool StatusIdHasChanged
        {
            get
            {
                return this.HasChanged("statusid");
            }
        }

        /// <summary>
        /// Number of times in process (years, months, weeks, days, or hours)が変更を持っているかどうか
        /// </summary>
        public bool TimeInProcessHasChanged
        {
            get
            {
                return this.HasChanged("timeinprocess");
            }
        }

        #endregion

    /// <summary>
    /// Static builder for loading one pathway by id with a caller-chosen column list. Passing no
    /// fields leaves fields as an empty array. It differs from the override below by its params
    /// parameter, so both can coexist. Example: RetriveByIdQuery(id, false, Fields.Name,
    /// Fields.StatusId) asks the pathway table for name and statusid where pathwayid equals id,
    /// without display-name data.
    /// </summary>
    public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The initializer sets the key name, a new filter built with LogicalOperator.And, and
            // the display-name flag before any condition exists.
            var query = new DataQuery(Pathway.DatabaseTableName, fields)
            {
                PrimaryKeyName = Pathway.DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And ),
                IncludeDisplayNameData = includeDisplayNameData
            };

            // Runs after the initializer, so the query already has its key name and And filter
            // when the single equality test on pathwayid is added.
            query.AddThisTableCondition(Pathway.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Override called through the BusinessData contract. It requests every column from
        /// GetFieldNames and forwards includeFormattedData as the display-name flag. Example:
        /// RetriveByIdQuery(id, true) yields a query over all 16 columns with
        /// IncludeDisplayNameData true and one pathwayid condition.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return Pathway.RetriveByIdQuery(id, includeFormattedData, Pathway.GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Requests all columns with only the key name set. No filter or condition is added
            // here, and IncludeDisplayNameData is left at DataQuery's own default.
            return new DataQuery(Pathway.DatabaseTableName, Pathway.GetFieldNames())
            {
                PrimaryKeyName = Pathway.DatabasePrimaryKeyName
            };
        }
    }
}
