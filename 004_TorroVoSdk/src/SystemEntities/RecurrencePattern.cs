/*
 * Holds one row of the recurrencepattern table as a strongly typed object layered over the
 * string-keyed storage of BusinessData. Each typed property reads with GetFieldValue, or a related
 * base helper, and writes through the base indexer using a lower-case column name. The same
 * literal is repeated in Fields and in GetFieldNames, so a rename has to reach all three places or
 * the property and the name lists will no longer agree. The two type-id columns also get
 * display-name and pick-list-code views. The Previous and HasChanged groups give read-only access
 * to the base class's earlier-value and change checks for the same keys.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Auto generated code
    /// </summary>
    [DataContract]
    public class RecurrencePattern : BusinessData
    {
        /// <summary>
        /// These are the table name and key column that the constructor hands to BusinessData. The
        /// key column also appears in GetFieldNames but has no typed property in this class.
        /// PrimaryFieldName points at the title column.
        /// </summary>
        public const string DatabaseTableName = "recurrencepattern";
        public const string DatabasePrimaryKeyName = "recurrencepatternid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// Takes no arguments; the base call binds the new instance to the recurrencepattern table
        /// and its key column before any field is set.
        /// </summary>
        public RecurrencePattern() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }
      
        /// <summary>
        /// Column-name keys for callers that filter, select or read values by name instead of
        /// through the typed properties. They are static readonly rather than const, so C# will not
        /// accept them where a compile-time constant is required, such as switch case labels or
        /// attribute arguments. Only business columns appear here; the audit columns and the
        /// primary key are listed only in GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string April = "april";
            public static readonly string August = "august";
            public static readonly string Code = "code";
            public static readonly string DayOfMonth = "dayofmonth";
            public static readonly string December = "december";
            public static readonly string February = "february";
            public static readonly string Friday = "friday";
            public static readonly string Inactive = "inactive";
            public static readonly string January = "january";
            public static readonly string July = "july";
            public static readonly string June = "june";
            public static readonly string March = "march";
            public static readonly string May = "may";
            public static readonly string Monday = "monday";
            /// <summary>
            /// Key of the integer type-id column; the same string also backs
            /// MonthlyRecurrencePatternTypeIdName and MonthlyRecurrencePatternTypeIdCode.
            /// </summary>
            public static readonly string MonthlyRecurrencePatternTypeId = "monthlyrecurrencepatterntypeid";
            public static readonly string November = "november";
            public static readonly string October = "october";
            public static readonly string RecurrenceDay = "recurrenceday";
            public static readonly string RecurrencePatternTypeId = "recurrencepatterntypeid";
            public static readonly string RecurrenceWeek = "recurrenceweek";
            public static readonly string Saturday = "saturday";
            public static readonly string September = "september";
            public static readonly string Sunday = "sunday";
            public static readonly string Thursday = "thursday";
            public static readonly string Title = "title";
            public static readonly string Tuesday = "tuesday";
            public static readonly string Wednesday = "wednesday";
        }

        /// <summary>
        /// Builds a new array on each call, so a caller may sort or change the result without
        /// affecting later calls. The list is alphabetical and wider than Fields: it also holds
        /// createdby, createdon, modifiedby, modifiedon, recurrencepatternid and validforexport,
        /// none of which has a typed property here. Each literal must match the key its property
        /// uses character for character, because the properties address base storage only by these
        /// strings.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "april", "august", "code", "createdby", "createdon", "dayofmonth", "december", "february", "friday", "inactive", "january", "july", "june", "march", "may", "modifiedby", "modifiedon", "monday", "monthlyrecurrencepatterntypeid", "november", "october", "recurrenceday", "recurrencepatternid", "recurrencepatterntypeid", "recurrenceweek", "saturday", "september", "sunday", "thursday", "title", "tuesday", "validforexport", "wednesday" };
        }


        /// <summary>
        /// First of the twelve month flags. Each one is bool?, so an unset column (null) stays
        /// distinct from an explicit false. The getter calls GetFieldValue&lt;bool?&gt; with the
        /// lower-case month name, and the setter passes the value to the base indexer under that
        /// same key. Classes marked [DataContract] serialize only opt-in members, and
        /// [IgnoreDataMember] further marks this typed view as not a data member.
        /// </summary>
        [IgnoreDataMember]
        public bool? April
        {            
            get
            {
                return GetFieldValue<bool?>("april");
            }
            set
            {
                this["april"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? August
        {            
            get
            {
                return GetFieldValue<bool?>("august");
            }
            set
            {
                this["august"] = value;
            }
        }
                
        [IgnoreDataMember]
        public string Code
        {            
            get
            {
                return GetFieldValue<string>("code");
            }
            set
            {
                this["code"] = value;
            }
        }
                
        /// <summary>
        /// Kept as int? so that "not set" can be represented. Nothing in this class range-checks
        /// the value, so a number such as 0 or 32 goes to the indexer exactly as given.
        /// </summary>
        [IgnoreDataMember]
        public int? DayOfMonth
        {            
            get
            {
                return GetFieldValue<int?>("dayofmonth");
            }
            set
            {
                this["dayofmonth"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? December
        {            
            get
            {
                return GetFieldValue<bool?>("december");
            }
            set
            {
                this["december"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? February
        {            
            get
            {
                return GetFieldValue<bool?>("february");
            }
            set
            {
                this["february"] = value;
            }
        }
                
        /// <summary>
        /// First of the seven weekday flags in this alphabetical run (Friday, Monday, Saturday,
        /// Sunday, Thursday, Tuesday, Wednesday). They follow the same nullable read and write
        /// pattern as the month flags.
        /// </summary>
        [IgnoreDataMember]
        public bool? Friday
        {            
            get
            {
                return GetFieldValue<bool?>("friday");
            }
            set
            {
                this["friday"] = value;
            }
        }
                
        /// <summary>
        /// Nullable like the calendar flags. The setter hands null to the indexer unchanged, so
        /// clearing this value is not the same as assigning false.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {            
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? January
        {            
            get
            {
                return GetFieldValue<bool?>("january");
            }
            set
            {
                this["january"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? July
        {            
            get
            {
                return GetFieldValue<bool?>("july");
            }
            set
            {
                this["july"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? June
        {            
            get
            {
                return GetFieldValue<bool?>("june");
            }
            set
            {
                this["june"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? March
        {            
            get
            {
                return GetFieldValue<bool?>("march");
            }
            set
            {
                this["march"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? May
        {            
            get
            {
                return GetFieldValue<bool?>("may");
            }
            set
            {
                this["may"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Monday
        {            
            get
            {
                return GetFieldValue<bool?>("monday");
            }
            set
            {
                this["monday"] = value;
            }
        }
                
        /// <summary>
        /// Raw integer of a type column that has two more views further down.
        /// MonthlyRecurrencePatternTypeIdName and MonthlyRecurrencePatternTypeIdCode use the same
        /// key through the reference-name and pick-list helpers, so the id, its name and its code
        /// all work with one column key.
        /// </summary>
        [IgnoreDataMember]
        public int? MonthlyRecurrencePatternTypeId
        {            
            get
            {
                return GetFieldValue<int?>("monthlyrecurrencepatterntypeid");
            }
            set
            {
                this["monthlyrecurrencepatterntypeid"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? November
        {            
            get
            {
                return GetFieldValue<bool?>("november");
            }
            set
            {
                this["november"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? October
        {            
            get
            {
                return GetFieldValue<bool?>("october");
            }
            set
            {
                this["october"] = value;
            }
        }
                
        /// <summary>
        /// Stored exactly as given with no range check in this class, the same as DayOfMonth and
        /// RecurrenceWeek.
        /// </summary>
        [IgnoreDataMember]
        public int? RecurrenceDay
        {            
            get
            {
                return GetFieldValue<int?>("recurrenceday");
            }
            set
            {
                this["recurrenceday"] = value;
            }
        }
                
        /// <summary>
        /// Like the monthly type id, this integer shares its key with RecurrencePatternTypeIdName
        /// and RecurrencePatternTypeIdCode.
        /// </summary>
        [IgnoreDataMember]
        public int? RecurrencePatternTypeId
        {            
            get
            {
                return GetFieldValue<int?>("recurrencepatterntypeid");
            }
            set
            {
                this["recurrencepatterntypeid"] = value;
            }
        }
                
        /// <summary>
        /// Stored exactly as given; this class does not bound the week number or relate it to
        /// RecurrenceDay.
        /// </summary>
        [IgnoreDataMember]
        public int? RecurrenceWeek
        {            
            get
            {
                return GetFieldValue<int?>("recurrenceweek");
            }
            set
            {
                this["recurrenceweek"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Saturday
        {            
            get
            {
                return GetFieldValue<bool?>("saturday");
            }
            set
            {
                this["saturday"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? September
        {            
            get
            {
                return GetFieldValue<bool?>("september");
            }
            set
            {
                this["september"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Sunday
        {            
            get
            {
                return GetFieldValue<bool?>("sunday");
            }
            set
            {
                this["sunday"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Thursday
        {            
            get
            {
                return GetFieldValue<bool?>("thursday");
            }
            set
            {
                this["thursday"] = value;
            }
        }
                
        /// <summary>
        /// This is the column that PrimaryFieldName names.
        /// </summary>
        [IgnoreDataMember]
        public string Title
        {            
            get
            {
                return GetFieldValue<string>("title");
            }
            set
            {
                this["title"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Tuesday
        {            
            get
            {
                return GetFieldValue<bool?>("tuesday");
            }
            set
            {
                this["tuesday"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Wednesday
        {            
            get
            {
                return GetFieldValue<bool?>("wednesday");
            }
            set
            {
                this["wednesday"] = value;
            }
        }
        
        /// <summary>
        /// Display name for the monthly type id. It is read with GetReferenceFieldValueName and
        /// written with SetReferenceFieldValueName, both under the id's own column key rather than
        /// a separate name column. The setter does not assign MonthlyRecurrencePatternTypeId in
        /// this class.
        /// </summary>
        [IgnoreDataMember]
        public string MonthlyRecurrencePatternTypeIdName
        {
            get
            {
                return GetReferenceFieldValueName("monthlyrecurrencepatterntypeid");
            }
            set
            {
                SetReferenceFieldValueName("monthlyrecurrencepatterntypeid", value);
            }
        }
        
        /// <summary>
        /// Getter only: GetPickListCode derives the code from the same key, so callers cannot
        /// assign it directly. They change the id instead.
        /// </summary>
        [IgnoreDataMember]
        public string MonthlyRecurrencePatternTypeIdCode
        {
            get
            {
                return GetPickListCode("monthlyrecurrencepatterntypeid");
            }
        }

        /// <summary>
        /// Name view of recurrencepatterntypeid, read and written through the reference-name
        /// helpers with the same key as RecurrencePatternTypeId.
        /// </summary>
        [IgnoreDataMember]
        public string RecurrencePatternTypeIdName
        {
            get
            {
                return GetReferenceFieldValueName("recurrencepatterntypeid");
            }
            set
            {
                SetReferenceFieldValueName("recurrencepatterntypeid", value);
            }
        }
        
        /// <summary>
        /// Read-only pick-list code for recurrencepatterntypeid, taken from GetPickListCode.
        /// </summary>
        [IgnoreDataMember]
        public string RecurrencePatternTypeIdCode
        {
            get
            {
                return GetPickListCode("recurrencepatterntypeid");
            }
        }


        /// <summary>
        /// Each Previous member is getter-only and calls GetPreviousFieldValue with the same key
        /// and type as its matching property. For example, PreviousDayOfMonth is int? exactly like
        /// DayOfMonth. None of them carries [IgnoreDataMember], but under [DataContract] a member
        /// without [DataMember] is not serialized anyway.
        /// </summary>
        public bool? PreviousApril
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("april");
            }
        }
        
        public bool? PreviousAugust
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("august");
            }
        }
        
        public string PreviousCode
        {            
            get
            {
                return GetPreviousFieldValue<string>("code");
            }
        }
        
        public int? PreviousDayOfMonth
        {            
            get
            {
                return GetPreviousFieldValue<int?>("dayofmonth");
            }
        }
        
        public bool? PreviousDecember
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("december");
            }
        }
        
        public bool? PreviousFebruary
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("february");
            }
        }
        
        public bool? PreviousFriday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("friday");
            }
        }
        
        public bool? PreviousInactive
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("inactive");
            }
        }
        
        public bool? PreviousJanuary
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("january");
            }
        }
        
        public bool? PreviousJuly
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("july");
            }
        }
        
        public bool? PreviousJune
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("june");
            }
        }
        
        public bool? PreviousMarch
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("march");
            }
        }
        
        public bool? PreviousMay
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("may");
            }
        }
        
        public bool? PreviousMonday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("monday");
            }
        }
        
        public int? PreviousMonthlyRecurrencePatternTypeId
        {            
            get
            {
                return GetPreviousFieldValue<int?>("monthlyrecurrencepatterntypeid");
            }
        }
        
        /// <summary>
        /// Uses GetPreviousReferenceFieldValueName instead of GetPreviousFieldValue, so it returns
        /// the name-side view for the monthly type id rather than the integer.
        /// </summary>
        public string PreviousMonthlyRecurrencePatternTypeIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("monthlyrecurrencepatterntypeid");
            }
        }
        
        public bool? PreviousNovember
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("november");
            }
        }
        
        public bool? PreviousOctober
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("october");
            }
        }
        
        public int? PreviousRecurrenceDay
        {            
            get
            {
                return GetPreviousFieldValue<int?>("recurrenceday");
            }
        }
        
        public int? PreviousRecurrencePatternTypeId
        {            
            get
            {
                return GetPreviousFieldValue<int?>("recurrencepatterntypeid");
            }
        }
        
        public string PreviousRecurrencePatternTypeIdName
        {
            get
            {
                // Name-side counterpart of PreviousRecurrencePatternTypeId, read through
                // GetPreviousReferenceFieldValueName with the same key.
                return GetPreviousReferenceFieldValueName("recurrencepatterntypeid");
            }
        }
        
        public int? PreviousRecurrenceWeek
        {            
            get
            {
                return GetPreviousFieldValue<int?>("recurrenceweek");
            }
        }
        
        public bool? PreviousSaturday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("saturday");
            }
        }
        
        public bool? PreviousSeptember
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("september");
            }
        }
        
        public bool? PreviousSunday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("sunday");
            }
        }
        
        public bool? PreviousThursday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("thursday");
            }
        }
        
        /// <summary>
        /// The earlier title value, typed as string like Title.
        /// </summary>
        public string PreviousTitle
        {            
            get
            {
                return GetPreviousFieldValue<string>("title");
            }
        }
        
        public bool? PreviousTuesday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("tuesday");
            }
        }
        
        public bool? PreviousWednesday
        {            
            get
            {
                return GetPreviousFieldValue<bool?>("wednesday");
            }
        }


        /// <summary>
        /// Each HasChanged property is getter-only and passes its column key to the base HasChanged
        /// method. A caller can use it together with the Previous member of the same field, for
        /// example AprilHasChanged with PreviousApril.
        /// </summary>
        public bool AprilHasChanged
        {
            get
            {
                return HasChanged("april");
            }        
        }
        
        public bool AugustHasChanged
        {
            get
            {
                return HasChanged("august");
            }        
        }
        
        public bool CodeHasChanged
        {
            get
            {
                return HasChanged("code");
            }        
        }
        
        public bool DayOfMonthHasChanged
        {
            get
            {
                return HasChanged("dayofmonth");
            }        
        }
        
        public bool DecemberHasChanged
        {
            get
            {
                return HasChanged("december");
            }        
        }
        
        public bool FebruaryHasChanged
        {
            get
            {
                return HasChanged("february");
            }        
        }
        
        public bool FridayHasChanged
        {
            get
            {
                return HasChanged("friday");
            }        
        }
        
        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }        
        }
        
        public bool JanuaryHasChanged
        {
            get
            {
                return HasChanged("january");
            }        
        }
        
        public bool JulyHasChanged
        {
            get
            {
                return HasChanged("july");
            }        
        }
        
        public bool JuneHasChanged
        {
            get
            {
                return HasChanged("june");
            }        
        }
        
        public bool MarchHasChanged
        {
            get
            {
                return HasChanged("march");
            }        
        }
        
        public bool MayHasChanged
        {
            get
            {
                return HasChanged("may");
            }        
        }
        
        public bool MondayHasChanged
        {
            get
            {
                return HasChanged("monday");
            }        
        }
        
        /// <summary>
        /// Checks the key shared by MonthlyRecurrencePatternTypeId and its Name and Code views;
        /// there is one check per column, not one per view.
        /// </summary>
        public bool MonthlyRecurrencePatternTypeIdHasChanged
        {
            get
            {
                return HasChanged("monthlyrecurrencepatterntypeid");
            }        
        }
        
        public bool NovemberHasChanged
        {
            get
            {
                return HasChanged("november");
            }        
        }
        
        public bool OctoberHasChanged
        {
            get
            {
                return HasChanged("october");
            }        
        }
        
        public bool RecurrenceDayHasChanged
        {
            get
            {
                return HasChanged("recurrenceday");
            }        
        }
        
        /// <summary>
        /// Same single-key check for recurrencepatterntypeid, which also covers the Name and Code
        /// views that read that key.
        /// </summary>
        public bool RecurrencePatternTypeIdHasChanged
        {
            get
            {
                return HasChanged("recurrencepatterntypeid");
            }        
        }
        
        public bool RecurrenceWeekHasChanged
        {
            get
            {
                return HasChanged("recurrenceweek");
            }        
        }
        
        public bool SaturdayHasChanged
        {
            get
            {
                return HasChanged("saturday");
            }        
        }
        
        public bool SeptemberHasChanged
        {
            get
            {
                return HasChanged("september");
            }        
        }
        
        public bool SundayHasChanged
        {
            get
            {
                return HasChanged("sunday");
            }        
        }
        
        public bool ThursdayHasChanged
        {
            get
            {
                return HasChanged("thursday");
            }        
        }
        
        public bool TitleHasChanged
        {
            get
            {
                return HasChanged("title");
            }        
        }
        
        public bool TuesdayHasChanged
        {
            get
            {
                return HasChanged("tuesday");
            }        
        }
        
        /// <summary>
        /// Last of the change checks. Like every group in this class, the members are in the same
        /// alphabetical order as Fields.
        /// </summary>
        public bool WednesdayHasChanged
        {
            get
            {
                return HasChanged("wednesday");
            }        
        }
    }

}
