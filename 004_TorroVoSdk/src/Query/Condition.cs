/*
 * Represents one predicate of a data query: a left-hand table alias and field, an operator, and a
 * right-hand side that is nothing, a single value, a list of values, another field, a field plus a
 * value, or a named parameter, as recorded in ValueType. The constructor overloads choose
 * ValueType from the operator and fill ConditionValue or ConditionValues, so the same arguments
 * can be stored differently under a different operator. Validate is a separate call that checks
 * the members ValueType and the operator require. The type is serialized through data-contract,
 * XML and Newtonsoft JSON attributes, with some members left out of JSON and SubQuery and
 * FieldType left out of XML. The GetDate methods compute the bounds of this, last or next week,
 * month or year from the current UTC time mapped into a given time zone, and FieldType decides
 * whether each bound is converted back to UTC or returned as a local date.
 */
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// 条件
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class Condition
    {
        /// <summary>
        /// Not reachable from outside the class, so every condition made by other code goes through
        /// a public constructor that takes a table alias, a field and an operator.
        /// </summary>
        private Condition()
        {
        }

        /// <summary>
        /// 単項演算子としてconditionを作る
        /// IS NULL, IS NOT NULL
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator)
        {
            // Alias and field are stored upper-cased with the current culture's rules, and every
            // other constructor chains here first; a null tableAlias or field throws
            // NullReferenceException before anything is set.
            TableAlias = tableAlias.ToUpper();
            Field = field.ToUpper();
            Operator = conditionOperator;
            // None is only the starting value: each overload that chains here runs its own body
            // afterwards and overwrites ValueType, which is why the no-operand checks below set it
            // again.
            this.ValueType = ConditionValueType.None;
        }

        /// <summary>
        /// RIGHTVALUEがFieldのconditionを作る
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="rightValueTableAlias"></param>
        /// <param name="rightValueField"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                string rightValueTableAlias,
                string rightValueField) : this(tableAlias, field, conditionOperator)
        {
            // For operators that compare with nothing on the right, the right-hand alias and field
            // are ignored and stay null, so (T, A, IsNull, T2, B) is stored as plain A IS NULL;
            // any other operator becomes a field-to-field comparison and needs non-null right-hand
            // arguments, or ToUpper throws.
            if (conditionOperator == ConditionOperatorType.IsNull
                    || conditionOperator == ConditionOperatorType.IsNotNull
                    || conditionOperator == ConditionOperatorType.Any
                    || conditionOperator == ConditionOperatorType.Any2
                    || conditionOperator == ConditionOperatorType.NotAny
                    || conditionOperator == ConditionOperatorType.NotAny2
                    || conditionOperator == ConditionOperatorType.Any3)
            {
                this.ValueType = ConditionValueType.None;
            }
            else
            {
                RightValueTableAlias = rightValueTableAlias.ToUpper();
                RightValueField = rightValueField.ToUpper();
                this.ValueType = ConditionValueType.Field;
            }
        }

        /// <summary>
        /// Builds a DiffField condition holding both a right-hand field and a value; unlike the
        /// overload above it does not look at the operator, so even IsNull keeps the right-hand
        /// members, and Validate has no DiffField case, so only alias and field are checked for it.
        /// </summary>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                string rightValueTableAlias,
                string rightValueField,
                object value) : this(tableAlias, field, conditionOperator)
        {
            this.RightValueTableAlias = rightValueTableAlias.ToUpper();
            this.RightValueField = rightValueField.ToUpper();
            this.ValueType = ConditionValueType.DiffField;
            this.ConditionValue = new ConditionValue(value);
        }

        /// <summary>
        /// 単一値を持つconditionを作る
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="value"></param>
        /// <param name="uiText"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                object value,
                string uiText = null) : this(tableAlias, field, conditionOperator)
        {
            //value有可能会是null
            if (value == null && conditionOperator != ConditionOperatorType.IsNotNull)
            {
                // A null value turns any operator except IsNotNull into IsNull, on both the
                // property and the local, so the check below sees IsNull; for example (T, NAME,
                // Equal, null) is stored as NAME IS NULL with ValueType None, and so is NotEqual
                // or In with a null value.
                this.Operator = conditionOperator = ConditionOperatorType.IsNull;
            }

            if (conditionOperator == ConditionOperatorType.IsNull
                    || conditionOperator == ConditionOperatorType.IsNotNull
                    || conditionOperator == ConditionOperatorType.Any
                    || conditionOperator == ConditionOperatorType.Any2
                    || conditionOperator == ConditionOperatorType.NotAny
                    || conditionOperator == ConditionOperatorType.NotAny2
                    || conditionOperator == ConditionOperatorType.Any3)
            {
                this.ValueType = ConditionValueType.None;
            }
            else if (conditionOperator == ConditionOperatorType.In
                    || conditionOperator == ConditionOperatorType.NotIn)

            {
                // A single value under In or NotIn is wrapped in a one-element list, which
                // satisfies Validate's rule that an In or NotIn condition holds at least one
                // entry.
                this.ValueType = ConditionValueType.MultipleValues;
                this.ConditionValues = new List<ConditionValue>() { new ConditionValue(value) };
            }
            else
            {
                //20120514 UIText edit check
                if (!string.IsNullOrEmpty(uiText))
                {
                    // UIText is kept only on this single-value path; for no-operand and In/NotIn
                    // operators the text passed in is dropped, and an empty string leaves it null.
                    this.UIText = uiText;
                }
                this.ValueType = ConditionValueType.SingleValue;
                this.ConditionValue = new ConditionValue(value);
            }
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値が数値の場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                object[] values,
                string uiText = null) : this(tableAlias, field, conditionOperator)
        {
            //20120514 UIText edit check
            if (!string.IsNullOrEmpty(uiText))
            {
                // Here UIText is stored whatever the operator is, unlike the single-value
                // overload.
                this.UIText = uiText;
            }
            // The operator decides whether the array becomes no value, its first element, a parsed
            // integer or the full list.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値がGUIDの場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                Guid[] values) : this(tableAlias, field, conditionOperator)
        {
            // Value-type arrays such as Guid[] do not convert to object[], so each element type
            // needs its own overload; none of these take uiText, so UIText stays null.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値が整数値の場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                int[] values) : this(tableAlias, field, conditionOperator)
        {
            // Same path as the Guid overload, for int arrays.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値が数値の場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                decimal[] values) : this(tableAlias, field, conditionOperator)
        {
            // Same path as the Guid overload, for decimal arrays.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値が文字列の場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                string[] values) : this(tableAlias, field, conditionOperator)
        {

            // An exact string[] match wins over the object[] overload, but a call that also passes
            // uiText cannot bind here (this overload has no such parameter) and goes to the
            // object[] overload instead.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 複数値を持つconditionを作る（値がDateTimeの場合）
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        public Condition(
                string tableAlias,
                string field,
                ConditionOperatorType conditionOperator,
                DateTime[] values) : this(tableAlias, field, conditionOperator)
        {
            // Same path as the Guid overload, for DateTime arrays.
            this.InitMultiValue(conditionOperator, values);
        }

        /// <summary>
        /// 演算子に応じて値の種類と値を設定する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conditionOperator"></param>
        /// <param name="values"></param>
        private void InitMultiValue<T>(ConditionOperatorType conditionOperator, T[] values)
        {
            // Each group sets ValueType and decides what to keep from values; a null array is
            // guarded only in the parse branch, so in the last two groups it reaches Select and
            // throws ArgumentNullException.
            switch (conditionOperator)
            {
                case ConditionOperatorType.IsNull:
                case ConditionOperatorType.IsNotNull:
                case ConditionOperatorType.Any:
                case ConditionOperatorType.Any2:
                case ConditionOperatorType.NotAny:
                case ConditionOperatorType.NotAny2:
                case ConditionOperatorType.Any3:
                    this.ValueType = ConditionValueType.None;
                    break;
                // The values are not read for these operators; ConditionValue stays null unless
                // set later, and Validate rejects a SingleValue condition with no ConditionValue.
                case ConditionOperatorType.EqualCurrentUser:
                case ConditionOperatorType.NotEqualCurrentUser:
                    this.ValueType = ConditionValueType.SingleValue;
                    break;
                // These operators keep one value, and only if it parses as an Int32; text that
                // does not parse is not stored as a string either, so the condition is left
                // without a value.
                case ConditionOperatorType.OracleLike:
                case ConditionOperatorType.OracleNotLike:
                case ConditionOperatorType.LastXDays:
                case ConditionOperatorType.NextXDays:
                case ConditionOperatorType.LastXWeeks:
                case ConditionOperatorType.NextXWeeks:
                case ConditionOperatorType.LastXMonths:
                case ConditionOperatorType.NextXMonths:
                case ConditionOperatorType.LastXYears:
                case ConditionOperatorType.NextXYears:
                    this.ValueType = ConditionValueType.SingleValue;
                    int intValue = 0;
                    if (values != null)
                    {
                        // Only the first element is used, through its ToString text: a string "7"
                        // or an int 7 becomes the integer 7, while "abc", "2.5" or an empty array
                        // leaves ConditionValue null; a null first element throws
                        // NullReferenceException.
                        if (values.Length > 0)
                        {
                            //如果可以解析为数字，则将值作为number处理
                            if (Int32.TryParse(values.First<T>().ToString(), out intValue))
                            {
                                this.ConditionValue = new ConditionValue(intValue);
                            }
                        }
                    }
                    break;
                case ConditionOperatorType.Equal:
                case ConditionOperatorType.NotEqual:
                case ConditionOperatorType.GreaterThanOrEqual:
                case ConditionOperatorType.GreaterThan:
                    this.ValueType = ConditionValueType.SingleValue;
                    // Only the first element is kept and the rest are dropped: {5, 9} gives the
                    // single value 5, and an empty array gives a null ConditionValue that Validate
                    // then rejects.
                    this.ConditionValue = values.Select(x => new ConditionValue(x)).FirstOrDefault();
                    break;
                case ConditionOperatorType.In:
                case ConditionOperatorType.NotIn:
                // Besides In and NotIn, every operator not named in the cases above falls here and
                // keeps all elements in array order, even when the array is empty.
                default:
                    this.ValueType = ConditionValueType.MultipleValues;
                    this.ConditionValues = new List<ConditionValue>();
                    this.ConditionValues.AddRange(values.Select(x => new ConditionValue(x)));
                    break;
            }
        }
        #region Properties
        /// <summary>
        /// TableAlias
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }
        /// <summary>
        /// Field
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string Field { get; set; }
        /// <summary>
        /// ConditionOperator
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public ConditionOperatorType Operator { get; set; }

        /// <summary>
        /// ConditionValueType
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public ConditionValueType ValueType { get; set; }
        /// <summary>
        /// RightValueTableAlias
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RightValueTableAlias { get; set; }

        /// <summary>
        /// RightValueField
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RightValueField { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ConditionValue ConditionValue { get; set; }

        /// <summary>
        /// Values
        /// </summary>
        [DataMember]
        public List<ConditionValue> ConditionValues { get; set; }

        /// <summary>
        /// ParameterName
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public string ParameterName { get; set; }
        /// <summary>
        /// UIText
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public string UIText { get; set; }

        /// <summary>
        /// RuleId, like ParameterName and UIText, travels in XML and data-contract form but is left
        /// out of JSON by JsonIgnore.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public string RuleId { get; set; }

        /// <summary>
        /// ConditionParamNameString
        /// </summary>
        internal string ConditionParamName
        {
            get
            {
                // The name is "@" plus the upper-cased field, e.g. Field AMOUNT gives @AMOUNT; the
                // alias is not part of it, so two conditions on the same field name under
                // different aliases get the same name.
                return string.Format("@{0}", Field);
            }
        }

        /// <summary>
        /// where文中に子SQLを作成するための
        /// DataQueryオブジェクト
        /// </summary>
        [XmlIgnore]
        public DataQuery SubQuery { get; set; }

        /// <summary>
        /// ConditionShowScreenType 
        /// </summary>
        [XmlIgnore]
        public BusinessObjectFieldType FieldType { get; set; }
        #endregion Properties

        #region Validate
        /// <summary>
        /// Validate
        /// </summary>
        public void Validate()
        {
            //テーブル別名の必須チェック
            ParameterHandler.ThrowIfEmpty(TableAlias, "Condition.TableAlias", "DataQuery");

            //ターゲット項目名の必須チェック
            ParameterHandler.ThrowIfEmpty(Field, "Condition.Field", "DataQuery");

            //値型チェック
            switch (ValueType)
            {
                // A SingleValue condition needs a ConditionValue, except GreaterThanOrEqual or
                // GreaterThan with a SubQuery attached, which may have none; other operators get
                // no such exemption even when a subquery is set.
                case ConditionValueType.SingleValue:
                    if ((Operator == ConditionOperatorType.GreaterThanOrEqual || Operator == ConditionOperatorType.GreaterThan) && this.SubQuery != null)
                    {
                        //大于等于,大于运算符 进行子查询功能时 不进行是否为空的判断
                        break;
                    }
                    //条件--単一値
                    ParameterHandler.ThrowIfNull(ConditionValue, "Condition.ConditionValue " + TableAlias + "." + Field, "DataQuery");
                    break;
                // Only null is rejected here; an empty list passes unless the operator is In or
                // NotIn, which the second switch checks.
                case ConditionValueType.MultipleValues:
                    //条件--複数値
                    ParameterHandler.ThrowIfNull(ConditionValues, "Condition.ConditionValues " + TableAlias + "." + Field, "DataQuery");
                    break;
                // Both right-hand names must be non-empty; DiffField, which also carries them, has
                // no case of its own and falls to default unchecked.
                case ConditionValueType.Field:
                    //条件--項目値
                    ParameterHandler.ThrowIfEmpty(RightValueTableAlias, "Condition.RightValueTableAlias  " + TableAlias + "." + Field, "DataQuery");
                    ParameterHandler.ThrowIfEmpty(RightValueField, "Condition.RightValueField " + TableAlias + "." + Field, "DataQuery");
                    break;
                // No constructor sets Parameter, so this applies only when ValueType and
                // ParameterName are assigned through the properties.
                case ConditionValueType.Parameter:
                    ParameterHandler.ThrowIfEmpty(this.ParameterName, "Condition.ParameterName " + TableAlias + "." + Field, "DataQuery");
                    break;
                case ConditionValueType.None:
                default:
                    break;
            }

            // This check goes by operator, not by ValueType, so In and NotIn need a non-null list
            // with a count above zero whatever ValueType says; the null check comes first so Count
            // is never read on null.
            switch (Operator)
            {
                case ConditionOperatorType.In:
                case ConditionOperatorType.NotIn:
                    //条件--複数値
                    ParameterHandler.ThrowIfNull(ConditionValues, "Condition.ConditionValues " + TableAlias + "." + Field, "DataQuery");
                    ParameterHandler.ThrowIfNotPositive(ConditionValues.Count, "Condition.ConditionValues " + TableAlias + "." + Field, "DataQuery");
                    break;
                default:
                    break;
            }
        }
        #endregion Validate

        #region GetDate
        /// <summary>
        /// GetUtcOrLocalDate
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetUtcOrLocalDate(TimeZoneInfo timeZone)
        {
            // DateTimeOffset fields get today's date in UTC, other fields today's date in
            // timeZone; at 23:30 UTC with timeZone UTC+9 the local date is already the next day,
            // so the two results differ by one day.
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return DateHelper.UtcNow.Date;
            }
            return GetCurrentDate(timeZone);
        }

        /// <summary>
        /// GetUtcOrLocalDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetUtcOrLocalDateTime(TimeZoneInfo timeZone)
        {
            // For non-offset fields this returns midnight of the local date, not the local time of
            // day, because it reuses GetCurrentDate; GetCurrentDateTime gives the local wall-clock
            // time instead.
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return DateHelper.UtcNow;
            }
            return GetCurrentDate(timeZone);
        }

        /// <summary>
        /// GetCurrentDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetCurrentDateTime(TimeZoneInfo timeZone)
        {
            // Ignores FieldType and keeps the time of day in timeZone.
            return ConvertTimeFromUtc(DateHelper.UtcNow, timeZone);
        }

        /// <summary>
        /// GetThisMonthStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisMonthStartDateTime(TimeZoneInfo timeZone)
        {
            // Each bound method starts from the local date in timeZone, builds the bound as a
            // local wall-clock time and converts it to UTC only for DateTimeOffset fields; with
            // UTC+9, the 1st at 00:00 local becomes 15:00 UTC on the last day of the previous
            // month.
            DateTime currentDate = GetCurrentDate(timeZone);
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month, 1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetThisMonthEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisMonthEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // End bounds are the last second of the period: for day 17 of a 30-day month this is
            // the 30th at 23:59:59.
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month,
                                DateTime.DaysInMonth(currentDate.Year, currentDate.Month), 23, 59, 59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            // For local fields .Date drops the 23:59:59 again, so the bound is the last day at
            // 00:00; every End method applies the same truncation.
            return dateValue.Date;
        }

        /// <summary>
        /// GetLastMonthStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastMonthStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Starting from day 1 keeps AddMonths(-1) valid in every month, and in January it
            // moves to December of the previous year.
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(-1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetLastMonthEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastMonthEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // The bound is the second before the 1st of this month, so it is the last day of last
            // month at 23:59:59 whatever the lengths of the two months.
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month, 1).AddSeconds(-1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                // With UTC-5, the local 23:59:59 on the last day of last month becomes 04:59:59
                // UTC on the 1st of this month.
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetNextMonthStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextMonthStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Adding a month to day 1 always lands on day 1, and December rolls into January of
            // the next year.
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetNextMonthEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextMonthEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Two months on from the 1st, minus one second, is the last second of next month: if
            // next month has 30 days this is its 30th at 23:59:59.
            DateTime dateValue = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(2).AddSeconds(-1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetThisWeekStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisWeekStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // The first day of the week comes from DateHelper.GetWeekStartDate; nothing here fixes
            // which weekday that is.
            DateTime dateValue = DateHelper.GetWeekStartDate(currentDate);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetThisWeekEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisWeekEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // 23:59:59 is added to the day GetWeekEndDate returns, so the bound is that day's last
            // second when the helper returns a midnight value.
            DateTime dateValue = DateHelper.GetWeekEndDate(currentDate).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetLastWeekStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastWeekStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Last week is this week's start moved back exactly seven days, so it follows the same
            // weekday rule.
            DateTime dateValue = DateHelper.GetWeekStartDate(currentDate).AddDays(-7);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetLastWeekEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastWeekEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // The seven-day shift comes before the 23:59:59, so the bound is the last second of
            // the day one week before this week's end.
            DateTime dateValue = DateHelper.GetWeekEndDate(currentDate).AddDays(-7).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetNextWeekStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextWeekStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Mirrors the last-week start with +7 days.
            DateTime dateValue = DateHelper.GetWeekStartDate(currentDate).AddDays(7);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetNextWeekEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextWeekEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Mirrors the last-week end with +7 days.
            DateTime dateValue = DateHelper.GetWeekEndDate(currentDate).AddDays(7).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetThisYearStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisYearStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // The year is taken from the local date, so near New Year the chosen year depends on
            // timeZone rather than on UTC.
            DateTime dateValue = DateHelper.GetYearStartDate(currentDate.Year);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetThisYearEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetThisYearEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Year end is the helper's end date plus 23:59:59, converted for offset fields or cut
            // back to that day's 00:00 for local fields.
            DateTime dateValue = DateHelper.GetYearEndDate(currentDate.Year).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }
        /// <summary>
        /// GetNextYearStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextYearStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Next year's start is this year's start moved one year on.
            DateTime dateValue = DateHelper.GetYearStartDate(currentDate.Year).AddYears(1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetNextYearEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetNextYearEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // AddYears(1) is applied to the helper's end date before the time of day is added.
            DateTime dateValue = DateHelper.GetYearEndDate(currentDate.Year).AddYears(1).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        /// <summary>
        /// GetLastYearStartDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastYearStartDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // Last year's start is this year's start moved one year back.
            DateTime dateValue = DateHelper.GetYearStartDate(currentDate.Year).AddYears(-1);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue;
        }

        /// <summary>
        /// GetLastYearEndDateTime
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DateTime GetLastYearEndDateTime(TimeZoneInfo timeZone)
        {
            DateTime currentDate = GetCurrentDate(timeZone);
            // AddYears(-1) is applied to the helper's end date before the time of day is added.
            DateTime dateValue = DateHelper.GetYearEndDate(currentDate.Year).AddYears(-1).AddHours(23).AddMinutes(59).AddSeconds(59);
            if (FieldType == BusinessObjectFieldType.DateTimeOffset)
            {
                return ConvertTimeToUtc(dateValue, timeZone);
            }
            return dateValue.Date;
        }

        #endregion GetDate

        /// <summary>
        /// ConvertTimeFromUtc
        /// </summary>
        /// <param name="dateValue"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        private DateTime ConvertTimeFromUtc(DateTime dateValue, TimeZoneInfo timeZone)
        {
            // Every local reading goes through here, so GetCurrentDate, GetCurrentDateTime and all
            // bound methods share one mapping from UTC into timeZone.
            return DateHelper.ConvertTimeFromUtc(dateValue, timeZone, true);
        }

        /// <summary>
        /// ConvertTimeToUtc
        /// </summary>
        /// <param name="dateValue"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        private DateTime ConvertTimeToUtc(DateTime dateValue, TimeZoneInfo timeZone)
        {
            // A value already marked Utc is returned unchanged so it is not shifted twice; bounds
            // built with new DateTime(year, month, day) have Kind Unspecified, which AddMonths and
            // AddSeconds keep, so they go through the conversion.
            if (dateValue.Kind == DateTimeKind.Utc)
            {
                return dateValue;
            }
            return DateHelper.ConvertTimeToUtc(dateValue, timeZone);
        }

        /// <summary>
        /// GetLocalDate
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        private DateTime GetCurrentDate(TimeZoneInfo timeZone)
        {
            // .Date keeps only the day in timeZone, so every bound is anchored to the local
            // calendar date rather than the UTC one.
            return ConvertTimeFromUtc(DateHelper.UtcNow, timeZone).Date;
        }

        /// <summary>
        /// 対象のProperty値判断
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeConditionValues()
        {
            // Newtonsoft.Json calls a method named ShouldSerialize plus the property name before
            // writing that property, so ConditionValues is left out of JSON when it is null or
            // empty.
            return ConditionValues != null && ConditionValues.Count > 0;
        }
    }
}
