/*
 * Wraps one pathwaystage record as typed properties over BusinessData's column storage. Each stage
 * has a pathwayid column, named like the pathway table's key. Alongside it sit an order number, a
 * current-stage flag, two task flags, status, dates and time counters. Getters read through base
 * typed helpers and setters write the indexer. Previous and HasChanged properties read the
 * pre-save value and the change flag for the same keys. GetFieldNames feeds the by-id and multiple
 * query builders at the end, and two method pairs return start and end times localized for a user
 * setting.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;

using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PathwayStage : BusinessData
    {
        /// <summary>
        /// Constructor repeats this text as a literal, so both must change together.
        /// </summary>
        public const string DatabaseTableName     = "pathwaystage";
        /// <summary>
        /// Key tested by the single condition in RetriveByIdQuery. It is listed in GetFieldNames,
        /// not in Fields.
        /// </summary>
        public const string DatabasePrimaryKeyName = "pathwaystageid";
        /// <summary>
        /// Column behind Name, PreviousName and NameHasChanged.
        /// </summary>
        public const string PrimaryFieldName = "name";

        #region Constructor

        public PathwayStage() : base("pathwaystage", "pathwaystageid") { }

        #endregion


        #region  Declaring and Fill Property of using when save need data.

        /// <summary>
        /// New array of 16 names on every call. It includes ownerid and owningbusinessunitid, which
        /// have no typed property here, and the column literally named "order".
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{ 
                "currentstage", 
                "daysinprocess", 
                "enddatetime", 
                "inactive", 
                PrimaryFieldName, 
                "order", 
                "ownerid", 
                "owningbusinessunitid", 
                "pathwayid", 
                DatabasePrimaryKeyName, 
                "pathwaystagesetupid", 
                "startdatetime", 
                "statusid", 
                "taskscreated", 
                "taskworkflowexecuted", 
                "timeinprocess"
            };
        }

        /// <summary>
        /// Static readonly column names for query and indexer use. Unlike the pathway class's
        /// Fields, this one lists the parent link, PathwayId.
        /// </summary>
        public static class Fields
        {
            public static readonly string CurrentStage = "currentstage";
        
            public static readonly string DaysInProcess = "daysinprocess";
        
            public static readonly string EndDateTime = "enddatetime";
        
            public static readonly string Inactive = "inactive";
        
            public static readonly string Name = "name";
        
            public static readonly string Order = "order";
        
            public static readonly string PathwayId = "pathwayid";
        
            public static readonly string PathwayStageSetupId = "pathwaystagesetupid";
        
            public static readonly string StartDateTime = "startdatetime";
        
            public static readonly string StatusId = "statusid";
        
            public static readonly string TasksCreated = "taskscreated";
        
            public static readonly string TaskWorkflowExecuted = "taskworkflowexecuted";
        
            public static readonly string TimeInProcess = "timeinprocess";
        }
        #endregion
            

        #region Define of member

        /// <summary>
        /// Set as current stage
        /// </summary>
        [IgnoreDataMember]
        public Boolean? CurrentStage
        {
             get
             {
                // Nullable bool, so the flag can hold null as well as true or false. Nothing in
                // this class relates it to other stages of the same pathway.
                return this.GetFieldValue<Boolean?>("currentstage");
             }
             set
             {
                this["currentstage"] = value;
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
                // Typed int?, so the property can carry null as well as a count.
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
                // Stored value. GetLocalEndDateTime and GetFormattedLocalEndDateTime give the
                // user-localized forms.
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
                // Reads through PrimaryFieldName, so it follows that constant.
                return this.GetFieldValue<String>(PrimaryFieldName);
             }
             set
             {
                this[PrimaryFieldName] = value;
             }
        }

        /// <summary>
        /// 順序
        /// </summary>
        [IgnoreDataMember]
        public Int32? Order
        {
             get
             {
                // Stored under the column name "order". Fields.Order holds the same text for
                // callers building queries.
                return this.GetFieldValue<Int32?>("order");
             }
             set
             {
                this["order"] = value;
             }
        }

        /// <summary>
        /// Pathway
        /// </summary>
        [IgnoreDataMember]
        public Guid? PathwayId
        {
             get
             {
                // Guid of the parent record. The column name equals
                // Pathway.DatabasePrimaryKeyName, and PathwayIdName reads its display name under
                // this same key.
                return this.GetGuidValue("pathwayid");
             }
             set
             {
                this["pathwayid"] = value;
             }
        }

        /// <summary>
        /// Pathway stage setup
        /// </summary>
        [IgnoreDataMember]
        public Guid? PathwayStageSetupId
        {
             get
             {
                // Lookup id read with GetGuidValue, paired with PathwayStageSetupIdName and two
                // Previous properties on the same key.
                return this.GetGuidValue("pathwaystagesetupid");
             }
             set
             {
                this["pathwaystagesetupid"] = value;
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
                // Stored value. The localized forms come from GetLocalStartDateTime and
                // GetFormattedLocalStartDateTime.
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
                // StatusId, StatusIdName and StatusIdCode share the "statusid" key: stored int,
                // reference name and pick-list code respectively.
                return this.GetFieldValue<Int32?>("statusid");
             }
             set
             {
                this["statusid"] = value;
             }
        }

        /// <summary>
        /// Tasks created
        /// </summary>
        [IgnoreDataMember]
        public Boolean? TasksCreated
        {
             get
             {
                // Its own column, separate from taskworkflowexecuted. Each of the two flags has
                // its own Previous and HasChanged property.
                return this.GetFieldValue<Boolean?>("taskscreated");
             }
             set
             {
                this["taskscreated"] = value;
             }
        }

        /// <summary>
        /// Task workflow executed
        /// </summary>
        [IgnoreDataMember]
        public Boolean? TaskWorkflowExecuted
        {
             get
             {
                // Nullable bool like TasksCreated. Setting one flag leaves the other's column
                // untouched.
                return this.GetFieldValue<Boolean?>("taskworkflowexecuted");
             }
             set
             {
                this["taskworkflowexecuted"] = value;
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
                // Typed int?, so the property can carry null as well as a count.
                return this.GetFieldValue<int?>("timeinprocess");
             }
             set
             {
                this["timeinprocess"] = value;
             }
        }

        /// <summary>
        /// Pathway name
        /// </summary>
        [IgnoreDataMember]
        public String PathwayIdName
        {
            get
            {
                // Display name of the parent pathway, read by the reference helper from the
                // pathwayid key. GetFieldNames has no separate name column.
                return this.GetReferenceFieldValueName("pathwayid");
            }
            set
            {
                this.SetReferenceFieldValueName("pathwayid", value);
            }
        }

        /// <summary>
        /// Pathway stage setup 名
        /// </summary>
        [IgnoreDataMember]
        public String PathwayStageSetupIdName
        {
            get
            {
                // Name for the stage setup lookup, keyed on its id column.
                return this.GetReferenceFieldValueName("pathwaystagesetupid");
            }
            set
            {
                this.SetReferenceFieldValueName("pathwaystagesetupid", value);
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
                // Read-only: the code is only read through GetPickListCode on the stored status.
                return this.GetPickListCode("statusid");
            }
        }

        #endregion

        #region Methods to get value of formatted type

        /// <summary>
        /// End date time のローカライズされた値を返します。
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalEndDateTime(IUserSetting userSetting)
        {
             // Hands the column key and the caller's user setting to GetLocalDateTimeValue. Only
             // the two date-time columns have such methods here.
             return this.GetLocalDateTimeValue("enddatetime", userSetting);
        }

        /// <summary>
        /// Get localize value of End date time.
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public String GetFormattedLocalEndDateTime(IUserSetting userSetting)
        {
             // String twin for display, through GetFormattedLocalDateTimeValue.
             return this.GetFormattedLocalDateTimeValue("enddatetime", userSetting);
        }

        /// <summary>
        /// List start date time のローカライズされた値を返します。
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalStartDateTime(IUserSetting userSetting)
        {
             // Same localized pattern for startdatetime.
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

        #endregion

        #region Before update variable

        /// <summary>
        /// 保存前のSet as current stageのプロパティ値を取得する。
        /// </summary>
        public Boolean? PreviousCurrentStage
        {
            get
            {
                 // Previous values are read-only and come from the base GetPrevious helpers. After
                 // a setter runs, current and previous can differ.
                 return this.GetPreviousFieldValue<Boolean?>("currentstage");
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
                 return this.GetPreviousFieldValue<String>(PrimaryFieldName);
            }
        }

        /// <summary>
        /// 保存前の順序のプロパティ値を取得する。
        /// </summary>
        public Int32? PreviousOrder
        {
            get
            {
                 // Previous order under the "order" key, typed Int32? like Order.
                 return this.GetPreviousFieldValue<Int32?>("order");
            }
        }

        /// <summary>
        /// 保存前のPathwayのプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousPathwayId
        {
            get
            {
                // Previous parent id, read with GetPreviousGuidValue to match the GetGuidValue
                // read of PathwayId.
                return this.GetPreviousGuidValue("pathwayid");
            }
        }

        /// <summary>
        /// 保存前のPathway nameのプロパティ値を取得する。
        /// </summary>
        public String PreviousPathwayIdName
        {
            get
            {
                // Previous parent name, through the reference-name helper on the same key.
                return this.GetPreviousReferenceFieldValueName("pathwayid");
            }
        }

        /// <summary>
        /// 保存前のPathway stage setupのプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousPathwayStageSetupId
        {
            get
            {
                return this.GetPreviousGuidValue("pathwaystagesetupid");
            }
        }

        /// <summary>
        /// 保存前のPathway stage setup 名のプロパティ値を取得する。
        /// </summary>
        public String PreviousPathwayStageSetupIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("pathwaystagesetupid");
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
        /// 保存前のTasks createdのプロパティ値を取得する。
        /// </summary>
        public Boolean? PreviousTasksCreated
        {
            get
            {
                 return this.GetPreviousFieldValue<Boolean?>("taskscreated");
            }
        }

        /// <summary>
        /// 保存前のTask workflow executedのプロパティ値を取得する。
        /// </summary>
        public Boolean? PreviousTaskWorkflowExecuted
        {
            get
            {
                 return this.GetPreviousFieldValue<Boolean?>("taskworkflowexecuted");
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
        /// Set as current stageが変更を持っているかどうか
        /// </summary>
        public bool CurrentStageHasChanged
        {
            get
            {
                // Each HasChanged flag passes its column key to the base HasChanged. A new column
                // needs its key here, in GetFieldNames and in Fields.
                return this.HasChanged("currentstage");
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
                // Uses PrimaryFieldName so the flag tracks Name's column.
                return this.HasChanged(PrimaryFieldName);
            }
        }

        /// <summary>
        /// 順序が変更を持っているかどうか
        /// </summary>
        public bool OrderHasChanged
        {
            get
            {
                return this.HasChanged("order");
            }
        }

        /// <summary>
        /// Pathwayが変更を持っているかどうか
        /// </summary>
        public bool PathwayIdHasChanged
        {
            get
            {
                // Tracks the parent link column.
                return this.HasChanged("pathwayid");
            }
        }

        /// <summary>
        /// Pathway stage setupが変更を持っているかどうか
        /// </summary>
        public bool PathwayStageSetupIdHasChanged
        {
            get
            {
                return this.HasChanged("pathwaystagesetupid");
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
        /// Tasks createdが変更を持っているかどうか
        /// </summary>
        public bool TasksCreatedHasChanged
        {
            get
            {
                return this.HasChanged("taskscreated");
            }
        }

        /// <summary>
        /// Task workflow executedが変更を持っているかどうか
        /// </summary>
        public bool TaskWorkflowExecutedHasChanged
        {
            get
            {
                return this.HasChanged("taskworkflowexecuted");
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
    /// Static builder for one stage by id with caller-chosen columns. Passing no fields leaves an
    /// empty array. Example: RetriveByIdQuery(id, false, Fields.PathwayId, Fields.Order) requests
    /// pathwayid and order where pathwaystageid equals id.
    /// </summary>
    public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(PathwayStage.DatabaseTableName, fields)
            {
                PrimaryKeyName = PathwayStage.DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And ),
                IncludeDisplayNameData = includeDisplayNameData
            };

            // Added after the initializer, so the key name and And filter are already set when the
            // pathwaystageid equality test is added.
            query.AddThisTableCondition(PathwayStage.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Override used through the BusinessData contract. It requests all 16 columns and forwards
        /// includeFormattedData as IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return PathwayStage.RetriveByIdQuery(id, includeFormattedData, PathwayStage.GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Multiple-record query: every column and the key name. No filter or condition is
            // added, and the display-name flag stays at DataQuery's default.
            return new DataQuery(PathwayStage.DatabaseTableName, PathwayStage.GetFieldNames())
            {
                PrimaryKeyName = PathwayStage.DatabasePrimaryKeyName
            };
        }
    }
}
