using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// Parameter payload, holds values for parameterized queries.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionValue
    {
        /// <summary>
        /// Private so that only serializers can create an empty instance, and a null DbType would
        /// leave Value returning null.
        /// </summary>
        private ConditionValue()
        {

        }
        /// <summary>
        /// Creates a parameter instance for use in a query, as the right-hand side value in a conditional clause.
        /// </summary>
        /// <param name="value">A value, used to specify the type, suppported types, String, Int, Bool, Decimal, DateTime, Guid, that the field will be searched on.</param>
        /// <example>
        /// A parameter for a query for which birth_date equal to a specified birthdate value.
        /// <code>
        /// Condition conditionParameter = new Condition("u", "BIRTH_DATE", ConditionOperatorType.Equal);
        ///	conditionParameter.value = new ConditionValue(ReportEnvironment.RequestParameters["BirthDate"]);
        /// </code>
        /// </example>
        public ConditionValue(object value)
        {
            // A null value leaves DbType at its default, so Value returns null, and every date
            // helper treats that as "use the current date".
            if (value == null)
                return;

            // The private setter picks the typed property and DbType from the runtime type. Any
            // other type, such as long or float, is dropped silently and Value stays null.
            this.Value = value;
        }
        /// <summary>
        /// Gets/Sets the Database type of the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public SqlDbType DbType { get; set; } //Database values
        /// <summary>
        /// Gets/Sets the Guid value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a Guid type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Guid GuidValue { get; set; }
        /// <summary>
        /// Gets/Sets the DateTime value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a DateTime type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime DateTimeValue { get; set; }
        /// <summary>
        /// Gets/Sets the String value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a String type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string StringValue { get; set; }
        /// <summary>
        /// Gets/Sets the Bool value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a Bool type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool BoolValue { get; set; }
        /// <summary>
        /// Gets/Sets the Int value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a Int type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int IntValue { get; set; }
        /// <summary>
        /// Gets/Sets the Decimal value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a Decimal type and ignore the Value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal DecimalValue { get; set; }
        /// <summary>
        /// Gets/Sets the TimeSpan value part of the parameter, as an alternative to storing the value directly. When this is specified, the service will convert to a TimeSpan type and ignore the Value.
        /// </summary>
        [XmlIgnore]  
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan TimeValue { get; set; }
        /// <summary>
        /// Carries TimeValue as an XML attribute, since TimeSpan cannot be written as one directly.
        /// </summary>
        [XmlAttribute("TimeValue")]
        [IgnoreDataMember]
        [JsonIgnore]
        public string TimeValueXml
        {
            get { return ShouldSerializeTimeValue() ? XmlConvert.ToString(TimeValue) : null; }
            set { if (value != null) TimeValue = XmlConvert.ToTimeSpan(value); }
        }
        /// <summary>
        /// Gets the value held in the typed property that matches DbType.
        /// </summary>
        [XmlIgnore]
        internal object Value
        {
            get
            {
                // Only the typed property that matches DbType is reported. The other typed
                // properties may still hold stale values but are ignored here.
                switch (DbType)
                {
                    case SqlDbType.DateTime:
                        return DateTimeValue;
                    case SqlDbType.Decimal:
                        return DecimalValue;
                    case SqlDbType.Int:
                        return IntValue;
                    case SqlDbType.NVarChar:
                        return StringValue;
                    case SqlDbType.UniqueIdentifier:
                        return GuidValue;
                    case SqlDbType.Bit:
                        return BoolValue;
                    case SqlDbType.Time:
                        return TimeValue;
                    default:
                        return null;
                }
            }
            private set
            {
                // Matching is on the exact type name, so a subclass or a boxed nullable of another
                // type falls through to the default and sets nothing.
                switch (value.GetType().ToString())
                {
                    case "System.Guid":
                        GuidValue = (Guid)value;
                        DbType = SqlDbType.UniqueIdentifier;
                        break;
                    case "System.DateTime":
                        DateTimeValue = (DateTime)value;
                        DbType = SqlDbType.DateTime;
                        break;
                    case "System.String":
                        StringValue = (String)value;
                        DbType = SqlDbType.NVarChar;
                        break;
                    case "System.Boolean":
                        BoolValue = (Boolean)value;
                        DbType = SqlDbType.Bit;
                        break;
                    case "System.Int32":
                        IntValue = (Int32)value;
                        DbType = SqlDbType.Int;
                        break;
                    case "System.Decimal":
                        DecimalValue = (Decimal)value;
                        DbType = SqlDbType.Decimal;
                        break;
                    case "System.TimeSpan":
                        TimeValue = (TimeSpan)value;
                        DbType = SqlDbType.Time;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the name of this parameter, which will be used to match with this parameter when specified in calls to DataViewService.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets the value based on its type defined by user
        /// </summary>
        /// <returns></returns>
        internal object GetValue(ConditionOperatorType conditionOperator, TimeZoneInfo timeZoneInfo, BusinessObjectFieldType fieldType)
        {
            // String values are cleaned before use for every operator. The comparison operators
            // route non-strings through GetUtcDateOrValue, so Date fields are sent as UTC.
            switch (conditionOperator)
            {
                case ConditionOperatorType.Equal:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.NotEqualTo:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.Greater:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.GreaterOrEqual:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.Less:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.LessOrEqual:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                case ConditionOperatorType.Begin:
                case ConditionOperatorType.NotBegin:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        // The pattern operators only reshape strings. Any other type is returned
                        // as the raw Value, without time zone conversion.
                        return StringValue.CleanParameter().ToLikeEndOnly();
                    }
                    else
                    {
                        return Value;
                    }
                case ConditionOperatorType.Like:
                case ConditionOperatorType.NotLike:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter().ToLike(true);
                    }
                    else
                    {
                        return Value;
                    }
                case ConditionOperatorType.LikeStart:
                case ConditionOperatorType.NotLikeStart:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter().ToStartsWith();
                    }
                    else
                    {
                        return Value;
                    }
                case ConditionOperatorType.LikeEnd:
                case ConditionOperatorType.NotLikeEnd:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter().ToEndsWith();
                    }
                    else
                    {
                        return Value;
                    }
                // These operators ignore the stored value and use today's UTC date at midnight,
                // not the user's local date.
                case ConditionOperatorType.CurrentDateTime:
                case ConditionOperatorType.CurrentEndDateTime:
                    return DateTime.UtcNow.Date;
                case ConditionOperatorType.CurrentEndDateTimeWithTime:
                    // Gives the start of tomorrow in UTC, so a "less than" comparison includes all
                    // of today including its time portion.
                    return DateTime.UtcNow.Date.AddDays(1);
                case ConditionOperatorType.Date:
                case ConditionOperatorType.DateWithTimeTo:
                    // Time fields compare against the user's local clock time. All other fields
                    // compare against the current UTC instant.
                    if (fieldType == BusinessObjectFieldType.Time)
                    {
                        //Local time
                        return (TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, timeZoneInfo)).TimeOfDay;
                    }
                    else
                        return DateTime.UtcNow;
                case ConditionOperatorType.IsEmpty:
                case ConditionOperatorType.IsNotEmpty:
                    if (DbType == SqlDbType.NVarChar)
                    {
                        return StringValue.CleanParameter();
                    }
                    else
                    {
                        return GetUtcDateOrValue(timeZoneInfo, fieldType);
                    }
                default:
                    return Value;
            }
        }

        private object GetUtcDateOrValue(TimeZoneInfo timeZoneInfo, BusinessObjectFieldType fieldType)
        {
            // Only DateTime values on Date fields are converted. Values on DateTime fields and
            // non-date values pass through unchanged.
            if (DbType == SqlDbType.DateTime && Value != null && fieldType == BusinessObjectFieldType.Date)
            {
                if (DateTimeValue.Kind == DateTimeKind.Utc)
                {
                    return DateTimeValue;
                }
                else
                {
                    // This overwrites the stored DateTimeValue with Unspecified kind.
                    // ConvertTimeToUtc rejects a Local-kind value when the zone is not local, so
                    // the kind is cleared first. The value is then read as wall-clock time in
                    // timeZoneInfo.
                    DateTimeValue = DateTime.SpecifyKind(DateTimeValue, DateTimeKind.Unspecified);
                    return TimeZoneInfo.ConvertTimeToUtc(DateTimeValue, timeZoneInfo);
                }
            }
            else
                return Value;
        }
        /// <summary>
        /// Returns the start of a day. For Date fields it is the UTC instant of local midnight. For
        /// other fields it is the bare date part with no conversion.
        /// </summary>
        internal DateTime GetDateValue(TimeZoneInfo timeZoneInfo, BusinessObjectFieldType fieldType)
        {
            if (fieldType == BusinessObjectFieldType.Date)
            {
                if (Value == null)
                {
                    // Without a value, "today" is taken in the user's zone. Its local midnight is
                    // then turned back to UTC, so 02:00 UTC in UTC+3 gives local 05:00, which
                    // gives 21:00 UTC of the previous calendar day.
                    return DateHelper.ConvertTimeToUtc(DateHelper.ConvertTimeFromUtc(DateTime.UtcNow, timeZoneInfo, true).Date, timeZoneInfo);
                }
                else
                {
                    // A UTC value is first moved to local time so that the truncation to a date
                    // happens on the user's day, not the UTC day.
                    if(DateTimeValue.Kind == DateTimeKind.Utc)
                    {
                        return DateHelper.ConvertTimeToUtc(DateHelper.ConvertTimeFromUtc(DateTimeValue, timeZoneInfo, true).Date, timeZoneInfo);
                    }
                    else
                    {
                        // A non-UTC value is taken as already local. It is truncated, then
                        // converted, and unlike GetUtcDateOrValue the stored value is left
                        // unchanged.
                        var newDateTime = DateTime.SpecifyKind(DateTimeValue, DateTimeKind.Unspecified);
                        return TimeZoneInfo.ConvertTimeToUtc(newDateTime.Date, timeZoneInfo);
                    }
                }
            }
            else
            {
                if (Value == null)
                {
                    return DateHelper.ConvertTimeFromUtc(DateTime.UtcNow, timeZoneInfo, true).Date;
                }
                else
                {
                    return DateTimeValue.Date;
                }
            }
        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetMonthStartDateTimeByDate(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            // "Now" is taken in the user's zone, so near midnight the month can differ from the
            // UTC month.
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                returnValue = new DateTime(currentDateTime.Year, currentDateTime.Month, 1);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                // The month boundaries use the Year and Month of DateTimeValue as stored, with no
                // time zone shift, even if its Kind is Utc.
                returnValue = new DateTime(DateTimeValue.Year, DateTimeValue.Month, 1);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;


        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetMonthEndDateTimeByDate(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                // The end of the month is 23:59:59 on the last day, so a value with fractional
                // seconds after that instant falls outside. For example, February 2024 ends on the
                // 29th at 23:59:59.
                returnValue = new DateTime(currentDateTime.Year, currentDateTime.Month, DateTime.DaysInMonth(currentDateTime.Year, currentDateTime.Month), 23, 59, 59);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                returnValue = new DateTime(DateTimeValue.Year, DateTimeValue.Month, DateTime.DaysInMonth(DateTimeValue.Year, DateTimeValue.Month), 23, 59, 59);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;
        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetYearStartDateTimeByDate(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            // The year boundaries follow the same rules as the month ones: local "now" when there
            // is no value, UTC conversion only for Date fields.
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                returnValue = new DateTime(currentDateTime.Year, 1, 1);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                returnValue = new DateTime(DateTimeValue.Year, 1, 1);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;
        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetYearEndDateTimeByDate(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                returnValue = new DateTime(currentDateTime.Year, 12, 31, 23, 59, 59);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                returnValue = new DateTime(DateTimeValue.Year, 12, 31, 23, 59, 59);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;
        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetMonthStartDateTime(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            // Unlike the ByDate variants, a stored value here is read as a month number from
            // IntValue, and the year is always the current local year.
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                returnValue = new DateTime(currentDateTime.Year, currentDateTime.Month, 1);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                // IntValue must be 1 to 12. Any other value makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                returnValue = new DateTime(currentDateTime.Year, IntValue, 1);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;
        }

        /// <summary>
        /// Returns UTC DateTime.
        /// </summary>
        /// <param name="timeZone"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal DateTime GetMonthEndDateTime(TimeZoneInfo timeZone, BusinessObjectFieldType fieldType)
        {
            DateTime currentDateTime = GetCurrentDate(timeZone);
            DateTime returnValue;
            if (Value == null)
            {
                returnValue = new DateTime(currentDateTime.Year, currentDateTime.Month, DateTime.DaysInMonth(currentDateTime.Year, currentDateTime.Month), 23, 59, 59);
                if (fieldType == BusinessObjectFieldType.Date)
                {
                    return ConvertTimeToUtc(returnValue, timeZone);
                }
                else
                    return returnValue;
            }
            else
            {
                // For example, IntValue 2 in a leap year gives the 29th at 23:59:59. A month
                // outside 1 to 12 throws inside DaysInMonth.
                returnValue = new DateTime(currentDateTime.Year, IntValue, DateTime.DaysInMonth(currentDateTime.Year, IntValue), 23, 59, 59);
            }
            if (fieldType == BusinessObjectFieldType.Date)
            {
                return ConvertTimeToUtc(returnValue, timeZone);
            }
            else
                return returnValue;
        }


        private DateTime ConvertTimeFromUtc(DateTime dateValue, TimeZoneInfo timeZone)
        {
            return DateHelper.ConvertTimeFromUtc(dateValue, timeZone, true);
        }
        /// <summary>
        /// UTC values are returned as they are so they are not shifted twice. Every other kind is
        /// read as wall-clock time in timeZone.
        /// </summary>
        private DateTime ConvertTimeToUtc(DateTime dateValue, TimeZoneInfo timeZone)
        {
            if (dateValue.Kind == DateTimeKind.Utc)
            {
                return dateValue;
            }
            return DateHelper.ConvertTimeToUtc(dateValue, timeZone);
        }
        private DateTime GetCurrentDate(TimeZoneInfo timeZone)
        {
            return ConvertTimeFromUtc(DateTime.UtcNow, timeZone).Date;
        }

        /// <summary>
        /// A parameter that has a name carries no inline value, so all typed values are left out of
        /// the output. Guid is gated by being non-empty rather than by DbType.
        /// </summary>
        public bool ShouldSerializeGuidValue()
        {
            return GuidValue != Guid.Empty && ParameterName.IsEmpty();
        }
		public bool ShouldSerializeBoolValue()
		{
			// Each typed value is written only when it matches DbType, which keeps the unused
			// default values out of the XML and JSON.
			return DbType == SqlDbType.Bit && ParameterName.IsEmpty();
		}
		public bool ShouldSerializeDecimalValue()
		{
			return DbType == SqlDbType.Decimal && ParameterName.IsEmpty();
		}

		public bool ShouldSerializeIntValue()
		{
			return DbType == SqlDbType.Int && ParameterName.IsEmpty();
		}
		public bool ShouldSerializeDateTimeValue()
		{
			return DbType == SqlDbType.DateTime && ParameterName.IsEmpty();
        }
        public bool ShouldSerializeTimeValue()
        {
            return DbType == SqlDbType.Time && ParameterName.IsEmpty();
        }
        public bool ShouldSerializeStringValue()
		{
			return DbType == SqlDbType.NVarChar && ParameterName.IsEmpty();
		}
		public override string ToString()
		{
            // An unsupported or missing value prints as an empty string instead of throwing.
            return Value != null ? Value.ToString() : ""; 
		}
	}
}
