/*
 * Typed record for the scheduledjob table, built over BusinessData's name-keyed field store: each
 * property reads or writes one column by the name held in Fields. GetNextRunDate works out when
 * the job runs next. It takes the stored next run in the user's local time, applies the daily,
 * weekly or per-minute rule chosen by ScheduleSettingId, flags the job Inactive once the result
 * passes EndDate, and converts the result back to UTC. The local getters convert stored date
 * columns through IUserSetting. The query builders produce DataQuery objects that request the full
 * column list from GetFieldNames, either for one job by id or for all jobs.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The typed properties below are all marked IgnoreDataMember, so data-contract serialization
    /// skips these wrappers; their values live in the base class's field store under the column
    /// names.
    /// </summary>
    [DataContract()]
    public class ScheduledJob : BusinessData
    {
        /// <summary>
        /// The base constructor and the query builders both use these names, so the record and its
        /// queries address the same table and key.
        /// </summary>
        public const string DatabaseTableName = "scheduledjob";
        public const string DatabasePrimaryKeyName = "scheduledjobid";
        /// <summary>
        /// Name reads and writes through this constant rather than Fields.Name; both hold the same
        /// string.
        /// </summary>
        public const string PrimaryFieldName = "name";

        public ScheduledJob() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Casts the raw StatusId to the enum; GetValueOrDefault turns a null status into 0, so an
        /// unset job reports the enum value 0.
        /// </summary>
        public ScheduledJobStatus JobStatus { get { return (ScheduledJobStatus)StatusId.GetValueOrDefault(); } }

        /// <summary>
        /// Needs both NextRunDate and ScheduleSettingId to be set, because both are read with
        /// .Value and throw InvalidOperationException when null. Besides returning a value, it may
        /// set Inactive.
        /// </summary>
        internal DateTime? GetNextRunDate(IUserSetting userSetting)
        {
            DateTime nextRunDate = GetLocalNextRunDate(userSetting).Value;

            // Default result: today's date from GetCurrentDate plus the stored run's hour and
            // minute. It is kept only when ScheduleSettingId matches none of the three patterns
            // below.
            DateTime result = userSetting.GetCurrentDate();
            result = result.AddHours(nextRunDate.Hour);
            result = result.AddMinutes(nextRunDate.Minute);
            // Each handled pattern replaces the default entirely. Daily and Weekly take only the
            // time of day from the stored run, while Minutely counts from the current time.
            switch (ScheduleSettingId.Value)
            {
                case (int)SchedulePattern.Daily: result = GetNextRunDateDaily(nextRunDate, userSetting); break;
                case (int)SchedulePattern.Weekly: result = GetNextRunDateWeekly(nextRunDate, userSetting); break;
                case (int)SchedulePattern.Minutely: result = GetNextRunDateMinute(userSetting); break;
            }
            // Passing the end date only flags the job Inactive, and the computed date is still
            // returned. Both sides of the comparison are in local time.
            if (EndDate.HasValue)
            {
                if (result > GetLocalEndDate(userSetting))
                {
                    Inactive = true;
                }
            }
            // Converts back to UTC, and a conversion that yields DateTime.MinValue is returned as
            // null instead of as a date.
            DateTime utcResult = userSetting.ConvertTimeToUtc(result).Value;
            if (DateTime.MinValue.Equals(utcResult))
            {
                return null;
            }
            return utcResult;
        }

        /// <summary>
        /// Daily: today plus RecurEveryDays (1 when unset) at the stored hour and minute. With
        /// RecurEveryDays 3 and a stored 08:30, the result is three days from today at 08:30,
        /// whatever the last run was.
        /// </summary>
        private DateTime GetNextRunDateDaily(DateTime currentLocalNextRunDate, IUserSetting userSetting)
        {
            DateTime nextRunDate = userSetting.GetCurrentDate();
            nextRunDate = nextRunDate.AddDays(RecurEveryDays ?? 1);
            nextRunDate = nextRunDate.AddHours(currentLocalNextRunDate.Hour);
            nextRunDate = nextRunDate.AddMinutes(currentLocalNextRunDate.Minute);
            return nextRunDate;
        }

        /// <summary>
        /// Per-minute: counts from the current local date and time, not from the stored run. With
        /// EveryMinute 15 and a check at 10:05, the result is 10:20; an unset value means 1 minute.
        /// </summary>
        private DateTime GetNextRunDateMinute(IUserSetting userSetting)
        {
            DateTime nextRunDate = userSetting.GetCurrentDateTime();
            return nextRunDate.AddMinutes(EveryMinute ?? 1);
        }
         
        /// <summary>
        /// Weekly: scans forward from today for the first ticked weekday, one week at a time, gives
        /// up after a year, and then applies the stored time of day.
        /// </summary>
        private DateTime GetNextRunDateWeekly(DateTime currentLocalNextRunDate, IUserSetting userSetting)
        {
            DateTime calculateDate = userSetting.GetCurrentDate().Date;
            // If the scan reaches this date without a match, nextRun stays null and the result
            // falls back to DateTime.MinValue plus the stored hour and minute.
            DateTime stopDate = calculateDate.AddYears(1);
            // Days skipped between scanned weeks: RecurEveryWeeks 1 (or unset) gives 0, so
            // consecutive weeks are scanned; 2 gives 7, which skips every other week.
            int daysToAdd = ((RecurEveryWeeks??1) * 7) - 7;
            List<DayOfWeek> weekDays = GetWeekDays();
            // Days left in the current Monday-to-Sunday week, counting today. The expression maps
            // Monday to index 0 and Sunday to 6, so Monday gives 7, Wednesday 5 and Sunday 1.
            int numberOfDays = (7 - (((int)calculateDate.DayOfWeek + 6) % 7));
            // Today's midnight is earlier than the stored run whenever that run falls later today
            // or on a later day, and in that case today is left out of the scan.
            if (calculateDate < currentLocalNextRunDate)
            {
                calculateDate = calculateDate.AddDays(1);
                // The scan starts a day later, so it still ends on this week's Sunday.
                numberOfDays--;
            }
            // Example: today is Wednesday, Monday and Friday are ticked, and the stored run is
            // today at 09:00. The scan starts on Thursday with 4 days left, passes Thursday, finds
            // Friday and gives Friday 09:00. With only Monday ticked and RecurEveryWeeks 2,
            // Thursday to Sunday fail, the date reaches next Monday, 7 days are added, and Monday
            // of the following week is chosen.
            DateTime? nextRun = null;
            do
            {
                // On a Sunday that starts a day later no day is left in this week, so the scan
                // goes straight on to the next week due.
                while (numberOfDays > 0)
                {
                    // A ticked day is taken unless it equals the stored run exactly. Because
                    // calculateDate always sits at midnight, that exclusion applies only when the
                    // stored run's time is 00:00.
                    if (DateHelper.IsDateInDays(weekDays, calculateDate)
                        && currentLocalNextRunDate != calculateDate)
                    {
                        nextRun = calculateDate;
                        break;
                    }
                    calculateDate = calculateDate.AddDays(1);
                    numberOfDays--;
                }

                if (nextRun.HasValue)
                {
                    break;
                }
                // After the first, possibly partial week, calculateDate already sits on the
                // following Monday. Each later pass skips daysToAdd days and then scans a full
                // week.
                numberOfDays = 7;
                calculateDate = calculateDate.AddDays(daysToAdd);
            } while (calculateDate <= stopDate);
            // Only the time of day comes from the stored run; the date comes from the scan.
            nextRun = nextRun.GetValueOrDefault().AddHours(currentLocalNextRunDate.Hour);
            return nextRun.Value.AddMinutes(currentLocalNextRunDate.Minute);
        }

        /// <summary>
        /// Ticked weekdays in Monday-to-Sunday order, where a null flag counts as not ticked. When
        /// none are ticked, Sunday alone is used, so every full week the weekly scan checks
        /// contains a match.
        /// </summary>
        private List<DayOfWeek> GetWeekDays()
        {
            List<DayOfWeek> weekDays = new List<DayOfWeek>();
            if (Monday ?? false) weekDays.Add(DayOfWeek.Monday);
            if (Tuesday ?? false) weekDays.Add(DayOfWeek.Tuesday);
            if (Wednesday ?? false) weekDays.Add(DayOfWeek.Wednesday);
            if (Thursday ?? false) weekDays.Add(DayOfWeek.Thursday);
            if (Friday ?? false) weekDays.Add(DayOfWeek.Friday);
            if (Saturday ?? false) weekDays.Add(DayOfWeek.Saturday);
            if (Sunday ?? false) weekDays.Add(DayOfWeek.Sunday);
            if (!weekDays.Any()) weekDays.Add(DayOfWeek.Sunday);
            return weekDays;
        }


        /// <summary>
        /// Every column the query builders below request. This includes audit columns and the
        /// RecordId name and table columns, which have no entry in Fields. A new array is built on
        /// each call.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "autorestartonfailure"
                ,"businessmoduleid"
                ,"createdby"
                ,"createdon"
                ,"deleteonsuccess"
                ,"description"
                ,"enddate"
                ,"everyminute"
                ,"executeintransaction"
                ,"executionenddatetime"
                ,"executionstartdatetime"
                ,"friday"
                ,"inactive"
                ,"lastrundate"
                ,"modifiedby"
                ,"modifiedon"
                ,"monday"
                ,"name"
                ,"nextrundate"
                ,"plugintypeid"
                ,"queryexectiontimeout"
                ,"recordid"
                ,"recordidname"
                ,"recordidtablename"
                ,"recureverydays"
                ,"recureveryweeks"
                ,"resultid"
                ,"saturday"
                ,"scheduledjobid"
                ,"schedulesettingid"
                ,"statusid"
                ,"sunday"
                ,"thursday"
                ,"tuesday"
                ,"validforexport"
                ,"wednesday"
            };
        }

        /// <summary>
        /// Every typed property follows this pattern: the getter reads the column named in Fields
        /// through GetFieldValue as the nullable type, and the setter writes it through the base
        /// indexer.
        /// </summary>
        [IgnoreDataMember]
        public bool? AutoReStartOnFailure
        {
            get { return this.GetFieldValue<bool?>(Fields.AutoReStartOnFailure); }
            set { this[Fields.AutoReStartOnFailure] = value; }
        }

        /// <summary>
        /// Guid columns are read through GetGuidValue rather than GetFieldValue.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get { return GetGuidValue(Fields.BusinessModuleId); }
            set { this[Fields.BusinessModuleId] = value; }
        }

        [IgnoreDataMember]
        public bool? DeleteOnSuccess
        {
            get { return this.GetFieldValue<bool?>(Fields.DeleteOnSuccess); }
            set { this[Fields.DeleteOnSuccess] = value; }
        }

        [IgnoreDataMember]
        public string Description
        {
            get { return this.GetFieldValue<string>(Fields.Description); }
            set { this[Fields.Description] = value; }
        }

        [IgnoreDataMember]
        public DateTime? EndDate
        {
            get { return this.GetFieldValue<DateTime?>(Fields.EndDate); }
            set { this[Fields.EndDate] = value; }
        }

        /// <summary>
        /// Read only by the per-minute branch of GetNextRunDate, where null means 1.
        /// </summary>
        [IgnoreDataMember]
        public int? EveryMinute
        {
            get { return this.GetFieldValue<int?>(Fields.EveryMinute); }
            set { this[Fields.EveryMinute] = value; }
        }

        [IgnoreDataMember]
        public bool? ExecuteInTransaction
        {
            get { return this.GetFieldValue<bool?>(Fields.ExecuteInTransaction); }
            set { this[Fields.ExecuteInTransaction] = value; }
        }

        [IgnoreDataMember]
        public DateTime? ExecutionEndDateTime
        {
            get { return this.GetFieldValue<DateTime?>(Fields.ExecutionEndDateTime); }
            set { this[Fields.ExecutionEndDateTime] = value; }
        }

        [IgnoreDataMember]
        public DateTime? ExecutionStartDateTime
        {
            get { return this.GetFieldValue<DateTime?>(Fields.ExecutionStartDateTime); }
            set { this[Fields.ExecutionStartDateTime] = value; }
        }

        [IgnoreDataMember]
        public bool? Friday
        {
            get { return this.GetFieldValue<bool?>(Fields.Friday); }
            set { this[Fields.Friday] = value; }
        }

        /// <summary>
        /// GetNextRunDate sets this to true when the next run would fall after EndDate.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }

        [IgnoreDataMember]
        public DateTime? LastRunDate
        {
            get { return this.GetFieldValue<DateTime?>(Fields.LastRunDate); }
            set { this[Fields.LastRunDate] = value; }
        }

        [IgnoreDataMember]
        public bool? Monday
        {
            get { return this.GetFieldValue<bool?>(Fields.Monday); }
            set { this[Fields.Monday] = value; }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return this.GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        /// <summary>
        /// GetNextRunDate reads this column through GetLocalNextRunDate and needs it to be set.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? NextRunDate
        {
            get { return this.GetFieldValue<DateTime?>(Fields.NextRunDate); }
            set { this[Fields.NextRunDate] = value; }
        }

        [IgnoreDataMember]
        public Guid? PluginTypeId
        {
            get { return GetGuidValue(Fields.PluginTypeId); }
            set { this[Fields.PluginTypeId] = value; }
        }

        [IgnoreDataMember]
        public int? QueryExectionTimeout
        {
            get { return this.GetFieldValue<int?>(Fields.QueryExectionTimeout); }
            set { this[Fields.QueryExectionTimeout] = value; }
        }

        [IgnoreDataMember]
        public Guid? RecordId
        {
            get { return GetGuidValue(Fields.RecordId); }
            set { this[Fields.RecordId] = value; }
        }

        /// <summary>
        /// Read only by the daily branch, where null means every day.
        /// </summary>
        [IgnoreDataMember]
        public int? RecurEveryDays
        {
            get { return this.GetFieldValue<int?>(Fields.RecurEveryDays); }
            set { this[Fields.RecurEveryDays] = value; }
        }

        /// <summary>
        /// Read only by the weekly branch, where null means every week.
        /// </summary>
        [IgnoreDataMember]
        public int? RecurEveryWeeks
        {
            get { return this.GetFieldValue<int?>(Fields.RecurEveryWeeks); }
            set { this[Fields.RecurEveryWeeks] = value; }
        }

        [IgnoreDataMember]
        public int? ResultId
        {
            get { return this.GetFieldValue<int?>(Fields.ResultId); }
            set { this[Fields.ResultId] = value; }
        }

        [IgnoreDataMember]
        public bool? Saturday
        {
            get { return this.GetFieldValue<bool?>(Fields.Saturday); }
            set { this[Fields.Saturday] = value; }
        }

        /// <summary>
        /// Selects the branch in GetNextRunDate by comparison with the SchedulePattern values
        /// Daily, Weekly and Minutely.
        /// </summary>
        [IgnoreDataMember]
        public int? ScheduleSettingId
        {
            get { return this.GetFieldValue<int?>(Fields.ScheduleSettingId); }
            set { this[Fields.ScheduleSettingId] = value; }
        }

        [IgnoreDataMember]
        public int? StatusId
        {
            get { return this.GetFieldValue<int?>(Fields.StatusId); }
            set { this[Fields.StatusId] = value; }
        }

        [IgnoreDataMember]
        public bool? Sunday
        {
            get { return this.GetFieldValue<bool?>(Fields.Sunday); }
            set { this[Fields.Sunday] = value; }
        }

        [IgnoreDataMember]
        public bool? Thursday
        {
            get { return this.GetFieldValue<bool?>(Fields.Thursday); }
            set { this[Fields.Thursday] = value; }
        }

        [IgnoreDataMember]
        public bool? Tuesday
        {
            get { return this.GetFieldValue<bool?>(Fields.Tuesday); }
            set { this[Fields.Tuesday] = value; }
        }

        [IgnoreDataMember]
        public bool? Wednesday
        {
            get { return this.GetFieldValue<bool?>(Fields.Wednesday); }
            set { this[Fields.Wednesday] = value; }
        }

        /// <summary>
        /// The Name properties read and write the display name kept for a reference column, not the
        /// column's own id value.
        /// </summary>
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get { return GetReferenceFieldValueName(Fields.BusinessModuleId); }
            set { SetReferenceFieldValueName(Fields.BusinessModuleId, value); }
        }

        [IgnoreDataMember]
        public string PluginTypeIdName
        {
            get { return GetReferenceFieldValueName(Fields.PluginTypeId); }
            set { SetReferenceFieldValueName(Fields.PluginTypeId, value); }
        }

        /// <summary>
        /// RecordId is a multi-lookup: RecordIdName holds the referenced record's display value and
        /// RecordIdTableName the name of its business object, both kept against the RecordId
        /// column.
        /// </summary>
        [IgnoreDataMember]
        public string RecordIdName
        {
            get { return GetMultilookupDisplayValue(Fields.RecordId); }
            set { SetMultilookupDisplayValue(Fields.RecordId, value); }
        }

        [IgnoreDataMember]
        public string RecordIdTableName
        {
            get { return GetMultilookupBusinessObjectName(Fields.RecordId); }
            set { SetMultilookupBusinessObjectName(Fields.RecordId, value); }
        }

        [IgnoreDataMember]
        public string ResultIdName
        {
            get { return GetReferenceFieldValueName(Fields.ResultId); }
            set { SetReferenceFieldValueName(Fields.ResultId, value); }
        }

        /// <summary>
        /// Read-only: the picklist code behind ResultId, and likewise for the other Code
        /// properties.
        /// </summary>
        [IgnoreDataMember]
        public string ResultIdCode
        {
            get { return GetPickListCode(Fields.ResultId); }
        }

        [IgnoreDataMember]
        public string ScheduleSettingIdName
        {
            get { return GetReferenceFieldValueName(Fields.ScheduleSettingId); }
            set { SetReferenceFieldValueName(Fields.ScheduleSettingId, value); }
        }

        [IgnoreDataMember]
        public string ScheduleSettingIdCode
        {
            get { return GetPickListCode(Fields.ScheduleSettingId); }
        }

        [IgnoreDataMember]
        public string StatusIdName
        {
            get { return GetReferenceFieldValueName(Fields.StatusId); }
            set { SetReferenceFieldValueName(Fields.StatusId, value); }
        }

        [IgnoreDataMember]
        public string StatusIdCode
        {
            get { return GetPickListCode(Fields.StatusId); }
        }

        /// <summary>
        /// Each local getter converts a stored date column through the given user setting; the
        /// Formatted variants return it as text from GetFormattedLocalDateTimeValue.
        /// </summary>
        public DateTime? GetLocalExecutionStartDateTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.ExecutionStartDateTime, userSetting);
        }

        public string GetFormattedLocalExecutionStartDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.ExecutionStartDateTime, userSetting);
        }

        public DateTime? GetLocalExecutionEndDateTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.ExecutionEndDateTime, userSetting);
        }

        public string GetFormattedLocalExecutionEndDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.ExecutionEndDateTime, userSetting);
        }

        /// <summary>
        /// GetNextRunDate compares its local result with this value to decide Inactive.
        /// </summary>
        public DateTime? GetLocalEndDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.EndDate, userSetting);
        }

        public string GetFormattedLocalEndDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.EndDate, userSetting);
        }

        public DateTime? GetLocalLastRunDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.LastRunDate, userSetting);
        }

        public string GetFormattedLocalLastRunDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.LastRunDate, userSetting);
        }

        /// <summary>
        /// GetNextRunDate reads the stored run through this getter and calls .Value on the result.
        /// </summary>
        public DateTime? GetLocalNextRunDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.NextRunDate, userSetting);
        }

        public string GetFormattedLocalNextRunDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.NextRunDate, userSetting);
        }

        /// <summary>
        /// Builds a query for one job: an And filter holding a single equality condition on
        /// scheduledjobid, returning only the given fields. includeDisplayNameData is passed
        /// through unchanged.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Override reached through the base type: fetches one job with every column from
        /// GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Requests all jobs with every column, with no filter set.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }

        /// <summary>
        /// Column names used by the property wrappers. Name repeats PrimaryFieldName, and this set
        /// is smaller than the one GetFieldNames returns.
        /// </summary>
        public static class Fields
        {
            public static readonly string AutoReStartOnFailure = "autorestartonfailure";
            public static readonly string BusinessModuleId = "businessmoduleid";
            public static readonly string DeleteOnSuccess = "deleteonsuccess";
            public static readonly string Description = "description";
            public static readonly string EndDate = "enddate";
            public static readonly string EveryMinute = "everyminute";
            public static readonly string ExecuteInTransaction = "executeintransaction";
            public static readonly string ExecutionEndDateTime = "executionenddatetime";
            public static readonly string ExecutionStartDateTime = "executionstartdatetime";
            public static readonly string Friday = "friday";
            public static readonly string Inactive = "inactive";
            public static readonly string LastRunDate = "lastrundate";
            public static readonly string Monday = "monday";
            public static readonly string Name = "name";
            public static readonly string NextRunDate = "nextrundate";
            public static readonly string PluginTypeId = "plugintypeid";
            public static readonly string QueryExectionTimeout = "queryexectiontimeout";
            public static readonly string RecordId = "recordid";
            public static readonly string RecurEveryDays = "recureverydays";
            public static readonly string RecurEveryWeeks = "recureveryweeks";
            public static readonly string ResultId = "resultid";
            public static readonly string Saturday = "saturday";
            public static readonly string ScheduleSettingId = "schedulesettingid";
            public static readonly string StatusId = "statusid";
            public static readonly string Sunday = "sunday";
            public static readonly string Thursday = "thursday";
            public static readonly string Tuesday = "tuesday";
            public static readonly string Wednesday = "wednesday";
        }
    }
}
