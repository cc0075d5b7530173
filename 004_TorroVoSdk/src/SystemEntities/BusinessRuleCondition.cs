/*
 * Turns one stored business rule condition into a JavaScript boolean expression, held as a string,
 * that reads form values through CW.DataForm and CW.Util calls. GetCondition handles the special
 * left types FormMode, SystemSetting and DefaultTeamBusinessUnit first. Otherwise it checks the
 * resolved field metadata and saves the three fields on the instance. It then switches on the
 * operator and builds operands through GetLeftValue and GetRightValue, which call GetFieldValue
 * for field reads and GetCustomValue for literals. Incomplete or unsupported conditions mostly
 * return the literal "true", so they place no limit on the rule.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.ConditionBuilder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Serialized by both DataContractSerializer and XmlSerializer, and each member's attributes
    /// decide which of the two sees it. Most settings are written as XML attributes, and the
    /// runtime field metadata is left out of both.
    /// </summary>
    [DataContract]
    public class BusinessRuleCondition
    {
        [DataMember]
        [XmlAttribute]
        public Guid Id { get; set; }
        /// <summary>
        /// XmlSerializer skips the enum itself. The XML form goes through ConditionOperatorTypeInt,
        /// while the data contract carries the enum.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public ConditionOperatorType ConditionOperatorType { get; set; }
        /// <summary>
        /// Stores the operator as a number in the XML attribute named "ConditionOperatorType". The
        /// setter casts any int without checking it. A number with no matching enum member reaches
        /// the default branches of GetCondition, which return "true".
        /// </summary>
        [IgnoreDataMember]
        [XmlAttribute("ConditionOperatorType")]
        public int ConditionOperatorTypeInt
        {
            get
            {
                return (int)ConditionOperatorType;
            }
            set
            {
                this.ConditionOperatorType = (ConditionOperatorType)value;
            }
        }
        [DataMember]
        [XmlAttribute]
        public string BusinessObject { get; set; }
        /// <summary>
        /// When non-empty, GetLeftValue and GetRightValue read through relationship helpers instead
        /// of reading this form's own element directly.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Relationship { get; set; }
        /// <summary>
        /// Read only when Relationship is non-empty. True reads the left element through
        /// ParentalField's name; false emits a child check on the relationship.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool RelationshipParental { get; set; }
        /// <summary>
        /// Form element name passed to CW.DataForm.GetValue, or the setting key in the
        /// SystemSetting branch. When it is empty, GetCondition returns "true" at once. It is also
        /// converted with ToGuid and compared with AnyRecordFilter in the metadata guard.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string LeftElement { get; set; }
        [DataMember]
        [XmlAttribute]
        public string LeftElementName { get; set; }
        /// <summary>
        /// Compared case-insensitively with "FormMode", "SystemSetting" and
        /// "DefaultTeamBusinessUnit". Any other value takes the field-based path.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string LeftElementType { get; set; }
        /// <summary>
        /// When set, the right operand is another field's value rather than the literal in
        /// RightValue.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string RightElement { get; set; }
        /// <summary>
        /// Literal right operand. GetRightValue keeps only the text before the first '~' and
        /// removes single quotes, so "abc~Label" becomes abc. The special left-type branches embed
        /// the whole string in quotes instead.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string RightValue { get; set; }
        [DataMember]
        [XmlAttribute]
        public string RightLabel { get; set; }
        /// <summary>
        /// Multi-value operand for In, NotIn, Between and NotBetween; Between reads only the first
        /// two entries. It has no XmlAttribute, so XmlSerializer writes it as a child element.
        /// </summary>
        [DataMember]
        public List<RuleConditionValue> RightValues { get; set; }
        [IgnoreDataMember]
        [XmlIgnore]
        public Guid BusinessRuleId { get; set; }
        /// <summary>
        /// Runtime-only metadata, kept out of both serializers and assigned by GetCondition after
        /// its guard checks.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public BusinessObjectField LeftElementField { get; set; }
        [IgnoreDataMember]
        [XmlIgnore]
        public BusinessObjectField RightElementField { get; set; }
        /// <summary>
        /// GetLeftValue and GetRightValue read this property's Name instead of taking a parameter,
        /// so it must be assigned before they run with a relationship set.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public BusinessObjectField ParentalField { get; set; }

        /// <summary>
        /// Maps the six comparisons to JavaScript operators. Not and Null map to the prefixes "!"
        /// and "", which are placed in front of a parenthesized operand. Other operators give null,
        /// but GetCondition reads this property only for those eight.
        /// </summary>
        private string ConditionOperatorText
        {
            get
            {
                switch (this.ConditionOperatorType)
                {
                    case ConditionOperatorType.Equals:
                        return "==";
                    case ConditionOperatorType.NotEqual:
                        return "!=";
                    case ConditionOperatorType.GreaterThan:
                        return ">";
                    case ConditionOperatorType.GreaterOrEqual:
                        return ">=";
                    case ConditionOperatorType.LessThan:
                        return "<";
                    case ConditionOperatorType.LessOrEqual:
                        return "<=";
                    case ConditionOperatorType.Not:
                        return "!";
                    case ConditionOperatorType.Null:
                        return "";
                }

                return null;
            }
        }

        /// <summary>
        /// Builds the JavaScript read of a form element, converted for its type. For example, a
        /// Date element Due with forNullChecks false becomes new
        /// Date(CW.DataForm.GetValue('Due')).setHours(0,0,0,0). That is a millisecond number at
        /// local midnight, because setHours returns the new time value.
        /// </summary>
        private string GetFieldValue(BusinessObjectFieldType fieldType, string element, bool forNullChecks)
        {
            // For Null/Not on an attachment, the operand becomes a true/false non-emptiness test,
            // so Not gives !(!CW.Util.IsEmpty(...)).
            if (fieldType == BusinessObjectFieldType.Attachment && forNullChecks)
                return "!CW.Util.IsEmpty(CW.DataForm.GetValue('" + element + "'))";

            var elementValue = "CW.DataForm.GetValue('{0}')".FormatSelf(element);

            // For null checks, Date and DateTime put a non-empty test before the conversion with
            // &&. An empty value then gives false instead of building a Date from an empty string.
            // Integer and Decimal convert the same way in both paths.
            if (forNullChecks)
            {
                switch (fieldType)
                {
                    case BusinessObjectFieldType.Date:
                        return "!CW.Util.IsEmpty(CW.DataForm.GetValue('" + element + "')) && new Date(" + elementValue + ").setHours(0,0,0,0)";
                    case BusinessObjectFieldType.DateTime:
                        return "!CW.Util.IsEmpty(CW.DataForm.GetValue('" + element + "')) && new Date(" + elementValue + ")";
                    case BusinessObjectFieldType.Integer:
                        return "parseInt({0})".FormatSelf(elementValue);
                    case BusinessObjectFieldType.Decimal:
                        return "parseFloat({0})".FormatSelf(elementValue);
                    default:
                        return elementValue;
                }

            }
            else
            {
                // Date values are cut to midnight so they compare by day alone. DateTime keeps the
                // full Date object. Integer and Decimal are parsed. Every other type is compared
                // as the raw value read from the form.
                switch (fieldType)
                {
                    case BusinessObjectFieldType.Date:
                        return "new Date({0}).setHours(0,0,0,0)".FormatSelf(elementValue);
                    case BusinessObjectFieldType.DateTime:
                        return "new Date({0})".FormatSelf(elementValue);
                    case BusinessObjectFieldType.Integer:
                        return "parseInt({0})".FormatSelf(elementValue);
                    case BusinessObjectFieldType.Decimal:
                        return "parseFloat({0})".FormatSelf(elementValue);
                            default: return elementValue;
                }
            }
        }

        /// <summary>
        /// Formats a literal using the left field's type so both operands match. Text, Decimal,
        /// Integer and DataSourceMulti are inserted as is: "5" stays 5. Date and DateTime become
        /// new Date('...'). Boolean and any other type are single-quoted: true becomes 'true'.
        /// </summary>
        private string GetCustomValue(BusinessObjectFieldType fieldType, string value)
        {
            switch (fieldType)
            {
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Integer:
                case BusinessObjectFieldType.DataSourceMulti:
                    return "{0}".FormatSelf(value);
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    return "new Date('{0}')".FormatSelf(value);
                case BusinessObjectFieldType.Boolean:
                default:
                    return "'{0}'".FormatSelf(value);
            }
        }

        /// <summary>
        /// Takes one of three routes. With no Relationship, it reads the form field by the left
        /// field's type. For a parental relationship, it emits ParentalField.Name unquoted as a
        /// script identifier: account and Owner give account &amp;&amp;
        /// CW.Util.GetBusinessDataFieldValue(account, 'Owner'). Otherwise it emits a child check
        /// guarded by a script variable named rId.
        /// </summary>
        private string GetLeftValue(BusinessObjectField leftElementField)
        {
            if (this.Relationship.IsEmpty())
                return GetFieldValue(leftElementField.BusinessObjectFieldType, this.LeftElement, false);

            if (this.RelationshipParental)
                return "{0} && CW.Util.GetBusinessDataFieldValue({0}, '{1}')".FormatSelf(ParentalField.Name, this.LeftElement);

            return "rId && CW.Util.GetCheckChildValue('{0}')".FormatSelf(this.Relationship);
        }

        /// <summary>
        /// With no right element, the operand is the literal formatted by the left field's type.
        /// Any non-empty Relationship, parental or not, routes the right element through
        /// ParentalField. Otherwise the right field is read using its own type.
        /// </summary>
        private string GetRightValue(BusinessObjectField leftElementField, BusinessObjectField rightElementField)
        {
            if (this.RightElement.IsEmpty())
                return GetCustomValue(leftElementField.BusinessObjectFieldType, this.RightValue.Split('~')[0].Replace("'", ""));

            if (!this.Relationship.IsEmpty())
                return "CW.Util.GetBusinessDataFieldValue({0}, '{1}')".FormatSelf(this.ParentalField.Name, this.RightElement);

            return GetFieldValue(rightElementField.BusinessObjectFieldType, this.RightElement, false);
        }

        /// <summary>
        /// Main entry point. It returns a script expression string and stores the supplied fields
        /// on this instance as a side effect. The caller supplies the resolved field metadata, and
        /// a null leftElementField is stopped by the guard further down unless LeftElement is the
        /// AnyRecordFilter id.
        /// </summary>
        public string GetCondition(BusinessObjectField leftElementField, BusinessObjectField rightElementField, BusinessObjectField parentalField)
        {
            if (this.LeftElement.IsEmpty())
                return "true";

            // Only == and != are supported here, and any other operator or an empty RightValue
            // gives "true". The char '=' or '!' is placed before "=", so Equals with RightValue
            // New gives (CW.DataForm.FormMode() == 'New').
            if (this.LeftElementType.IsNotEmpty() && this.LeftElementType.Equals("FormMode", StringComparison.OrdinalIgnoreCase))
            {
                if (this.RightValue.IsEmpty() || (this.ConditionOperatorType != ConditionOperatorType.Equals && this.ConditionOperatorType != ConditionOperatorType.NotEqual))
                    return "true";

                return "(CW.DataForm.FormMode() {0}= '{1}')".FormatSelf((this.ConditionOperatorType == ConditionOperatorType.Equals ? '=' : '!'), this.RightValue);
            }

            // Same operator rules as FormMode, but the left side reads the system setting whose
            // key is LeftElement.
            if (this.LeftElementType.IsNotEmpty() && this.LeftElementType.Equals("SystemSetting", StringComparison.OrdinalIgnoreCase))
            {
                if (this.RightValue.IsEmpty() || (this.ConditionOperatorType != ConditionOperatorType.Equals && this.ConditionOperatorType != ConditionOperatorType.NotEqual))
                    return "true";

                return "(CW.Util.GetSystemSettingValue('{0}') {1}= '{2}')".FormatSelf(this.LeftElement, (this.ConditionOperatorType == ConditionOperatorType.Equals ? '=' : '!'), this.RightValue);
            }

            // Compares the current user's business unit id. A literal RightValue takes priority
            // over RightElement and is quoted whole, with no '~' split. Operators other than the
            // four below give "true".
            if (this.LeftElementType.IsNotEmpty() && this.LeftElementType.Equals("DefaultTeamBusinessUnit", StringComparison.OrdinalIgnoreCase))
            {
                switch (this.ConditionOperatorType)
                {
                    case ConditionOperatorType.Equals:
                    case ConditionOperatorType.NotEqual:
                        if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                            return "true";

                        return "(CW.Util.GetUserBusinessUnitId() {0}= {1})".FormatSelf((this.ConditionOperatorType == ConditionOperatorType.Equals ? '=' : '!'), this.RightValue.IsNotEmpty() ? "'{0}'".FormatSelf(this.RightValue) : GetRightValue(leftElementField, rightElementField));
                    case ConditionOperatorType.In:
                        if (this.RightValues != null && this.RightValues.Any())
                        {
                            // Each list entry is quoted, so values a and b give
                            // (['a','b'].indexOf(CW.Util.GetUserBusinessUnitId()) > -1).
                            return "([{0}].indexOf(CW.Util.GetUserBusinessUnitId()) > -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => "'{0}'".FormatSelf(x.Value))));
                        }
                        else if (this.RightValue.IsNotEmpty() || this.RightElement.IsNotEmpty())
                        {
                            // With no list, In falls back to a single equality test against
                            // RightValue or the right element.
                            return "(CW.Util.GetUserBusinessUnitId() == {0})".FormatSelf(this.RightValue.IsNotEmpty() ? "'{0}'".FormatSelf(this.RightValue) : GetRightValue(leftElementField, rightElementField));
                        }

                        return "true";
                    case ConditionOperatorType.NotIn:
                        if (this.RightValues != null && this.RightValues.Any())
                        {
                            // NotIn mirrors In, testing for == -1 and, with no list, falling back
                            // to !=.
                            return "([{0}].indexOf(CW.Util.GetUserBusinessUnitId()) == -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => "'{0}'".FormatSelf(x.Value))));
                        }
                        else if (this.RightValue.IsNotEmpty() || this.RightElement.IsNotEmpty())
                        {
                            return "(CW.Util.GetUserBusinessUnitId() != {0})".FormatSelf(this.RightValue.IsNotEmpty() ? "'{0}'".FormatSelf(this.RightValue) : GetRightValue(leftElementField, rightElementField));
                        }

                        return "true";
                    default:
                        return "true";
                }
            }

            // Missing metadata, either no left field (unless LeftElement is the AnyRecordFilter
            // id) or a named right element that was not resolved, makes the whole condition "true"
            // instead of emitting a broken expression.
            if ((leftElementField == null && this.LeftElement.ToGuid() != ConditionBuilderSpecialFilter.AnyRecordFilter) || (this.RightElement.IsNotEmpty() && rightElementField == null))
                return "true";

            // These assignments must come before the operator switch, because GetLeftValue and
            // GetRightValue read ParentalField from the instance.
            this.LeftElementField = leftElementField;
            this.RightElementField = rightElementField;
            this.ParentalField = parentalField;

            switch (this.ConditionOperatorType)
            {
                case ConditionOperatorType.Equals:
                case ConditionOperatorType.NotEqual:
                case ConditionOperatorType.GreaterThan:
                case ConditionOperatorType.GreaterOrEqual:
                case ConditionOperatorType.LessThan:
                case ConditionOperatorType.LessOrEqual:
                    // A comparison with no right operand is neutral. For example, an Integer field
                    // Qty with GreaterThan and RightValue 10 gives
                    // (parseInt(CW.DataForm.GetValue('Qty')) > 10).
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0} {1} {2})".FormatSelf(GetLeftValue(leftElementField), this.ConditionOperatorText, GetRightValue(leftElementField, rightElementField));

                // RightValues takes priority over RightValue. DataSourceMulti values are joined
                // and their quotes removed, so entries 1 and 2 give [1,2]. Other types quote each
                // entry: x and y give ['x','y'].
                case ConditionOperatorType.In:
                    if (this.RightValues != null && this.RightValues.Any())
                    {
                        if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.DataSourceMulti)
                            return "([{0}].indexOf({1}) > -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => x.Value)).Replace("'", ""), GetLeftValue(leftElementField));

                        return "([{0}].indexOf({1}) > -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => "'{0}'".FormatSelf(x.Value))), GetLeftValue(leftElementField));
                    }
                    else if (this.RightValue.IsNotEmpty())
                    {
                        if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.DataSourceMulti)
                            return "([{0}].indexOf({1}) > -1)".FormatSelf(this.RightValue.Replace("'", ""), GetLeftValue(leftElementField));

                        return "([{0}].indexOf({1}) > -1)".FormatSelf(
                            "'{0}'".FormatSelf(this.RightValue)
                            , GetLeftValue(leftElementField));
                    }

                    return "true";
                // Mirror of In, testing indexOf == -1, with the same DataSourceMulti quote
                // handling and single-value fallback.
                case ConditionOperatorType.NotIn:
                    if (this.RightValues != null && this.RightValues.Any())
                    {
                        if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.DataSourceMulti)
                            return "([{0}].indexOf({1}) == -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => x.Value)).Replace("'", ""), GetLeftValue(leftElementField));

                        return "([{0}].indexOf({1}) == -1)".FormatSelf(string.Join(",", this.RightValues.Select(x => "'{0}'".FormatSelf(x.Value))), GetLeftValue(leftElementField));
                    }
                    else if (this.RightValue.IsNotEmpty())
                    {
                        if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.DataSourceMulti)
                            return "([{0}].indexOf({1}) == -1)".FormatSelf(this.RightValue.Replace("'", ""), GetLeftValue(leftElementField));

                        return "([{0}].indexOf({1}) == -1)".FormatSelf(
                            "'{0}'".FormatSelf(this.RightValue)
                            , GetLeftValue(leftElementField));
                    }

                    return "true";
                // Places the operator text before the parenthesized operand. Not on a Text field
                // Name gives !(CW.DataForm.GetValue('Name')), a falsy test, while Null gives the
                // operand with no prefix. With a relationship, GetLeftValue is used and the
                // null-check forms are not applied.
                case ConditionOperatorType.Null:
                case ConditionOperatorType.Not:
                    return "{0}({1})".FormatSelf(
                        this.ConditionOperatorText,
                        this.Relationship.IsEmpty() ?
                            GetFieldValue(leftElementField.BusinessObjectFieldType, this.LeftElement, true)
                            : GetLeftValue(leftElementField));
                // Needs at least two RightValues, and entries past the second are ignored. The
                // test is inclusive, and the left expression is emitted and evaluated twice. With
                // Integer bounds 1 and 5 it gives (parseInt(...) >= 1 && parseInt(...) <= 5).
                case ConditionOperatorType.Between:
                    if (this.RightValues == null || this.RightValues.Count < 2)
                        return "true";

                    return "({0} >= {1} && {0} <= {2})".FormatSelf(
                        GetLeftValue(leftElementField),
                        GetCustomValue(leftElementField.BusinessObjectFieldType, RightValues[0].Value),
                        GetCustomValue(leftElementField.BusinessObjectFieldType, RightValues[1].Value));

                // Exclusive outside test: a value equal to either bound is not "not between".
                case ConditionOperatorType.NotBetween:
                    if (this.RightValues == null || this.RightValues.Count < 2)
                        return "true";

                    return "({0} < {1} || {0} > {2})".FormatSelf(
                        GetLeftValue(leftElementField),
                        GetCustomValue(leftElementField.BusinessObjectFieldType, RightValues[0].Value),
                        GetCustomValue(leftElementField.BusinessObjectFieldType, RightValues[1].Value));

                case ConditionOperatorType.Contains:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0}.match(/.*{1}.*/))".FormatSelf(
                        GetLeftValue(leftElementField),
                        GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.DoesNotContain:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(!{0}.match(/.*{1}.*/))".FormatSelf(
                        GetLeftValue(leftElementField),
                        GetRightValue(leftElementField, rightElementField));

                // Uses indexOf on the left value instead of a regex, so the right operand is
                // matched as a value, not as a pattern.
                case ConditionOperatorType.Containing:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0}.indexOf({1}) > -1)".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.NotContaining:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0}.indexOf({1}) == -1)".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                // startsWith and endsWith are JavaScript string methods, so the left value must be
                // a string when the script runs.
                case ConditionOperatorType.BeginningWith:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0}.startsWith({1}))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.NotBeginningWith:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(!{0}.startsWith({1}))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.EndingWith:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "({0}.endsWith({1}))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.NotEndingWith:
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(!{0}.endsWith({1}))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                // Both sides are midnight timestamps from setHours, which are numbers. ==
                // therefore compares times, not Date object identity.
                case ConditionOperatorType.Today:
                    //Set HOUR to 00:00:00 for both comparison. Most of the system date fields are without time.
                    return "(new Date({0}).setHours(0,0,0,0) == new Date().setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField));

                // A Date field is compared with today's midnight, so today does not count as past.
                // Other types are compared with the current moment.
                case ConditionOperatorType.Past:
                    if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.Date)
                        return "({0} < new Date().setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField));
                    
                    return "({0} < new Date())".FormatSelf(GetLeftValue(leftElementField));

                // Same split as Past: a Date field is compared with today's midnight, so today
                // does not count as future.
                case ConditionOperatorType.Future:
                    if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.Date)
                        return "({0} > new Date().setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField));

                    return "({0} > new Date())".FormatSelf(GetLeftValue(leftElementField));

                case ConditionOperatorType.Next:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid previous day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // 86400000 is one day in milliseconds. With N=3, the window runs from today's
                    // midnight to 259200000 ms after now.
                    return "(new Date({0}).setHours(0,0,0,0) >= new Date().setHours(0,0,0,0) && new Date({0}) <= new Date(new Date().getTime() + (86400000 * {1})))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.EqualToNDays:
                    //Specific to n days instead of Next
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // Both sides are cut to midnight, so the condition matches only the single day
                    // N days from now.
                    return "(new Date({0}).setHours(0,0,0,0) == new Date(new Date().getTime() + (86400000 * {1})).setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.Last:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid same day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // From N days before now up to today: the left date's midnight must not be
                    // after today's midnight.
                    return "(new Date({0}).setHours(0,0,0,0) <= new Date().setHours(0,0,0,0) && new Date({0}) >= new Date(new Date().getTime() - (86400000 * {1})))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.NextMonth:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid previous day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // setMonth returns the new timestamp, and month overflow rolls into the next
                    // year. The upper bound is therefore now plus N calendar months in
                    // milliseconds.
                    return "(new Date({0}).setHours(0,0,0,0) >= new Date().setHours(0,0,0,0) && new Date({0}).getTime() <= new Date().setMonth(new Date().getMonth() + {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.LastMonth:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid previous day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(new Date({0}).setHours(0,0,0,0) <= new Date().setHours(0,0,0,0) && new Date({0}).getTime() >= new Date().setMonth(new Date().getMonth() - {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.NextYear:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid previous day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // setYear returns a timestamp for the current date moved N years ahead, which
                    // serves as the upper bound.
                    return "(new Date({0}).setHours(0,0,0,0) >= new Date().setHours(0,0,0,0) && new Date({0}).getTime() <= new Date().setYear(new Date().getFullYear() + {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.LastYear:
                    //Set HOUR to 00:00:00 for [DateNow]. Most of the system date fields are without time, this will avoid previous day records
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(new Date({0}).setHours(0,0,0,0) <= new Date().setHours(0,0,0,0) && new Date({0}).getTime() >= new Date().setYear(new Date().getFullYear() - {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.LastNDays:
                    //Specific for LastNDays. Exclude [DateNow], avoid same day
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // Strictly before now minus N days. For N=7 the cutoff is 604800000 ms before
                    // now.
                    return "({0} < new Date(new Date().getTime() - (86400000 * {1})))".FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.LastNMonths:
                    //Specific for LastNMonths. Exclude [DateNow], avoid same day
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    // Strictly earlier than the current moment moved back N calendar months.
                    return "(new Date({0}).getTime() < new Date().setMonth(new Date().getMonth() - {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                case ConditionOperatorType.LastNYears:
                    //Specific for LastNYears. Exclude [DateNow], avoid same day
                    if (this.RightElement.IsEmpty() && this.RightValue.IsEmpty())
                        return "true";

                    return "(new Date({0}).getTime() < new Date().setYear(new Date().getFullYear() - {1}))"
                        .FormatSelf(GetLeftValue(leftElementField), GetRightValue(leftElementField, rightElementField));

                // Compares with loose ==, so a string id and a numeric id returned by GetUserId
                // can still match.
                case ConditionOperatorType.CurrentUser:
                    return "(" + GetLeftValue(leftElementField) + "==CW.Util.GetUserId())";

                case ConditionOperatorType.NotCurrentUser:
                    return "(" + GetLeftValue(leftElementField) + "!=CW.Util.GetUserId())";

                case ConditionOperatorType.CurrentUserTeam:
                    return "(" + GetLeftValue(leftElementField) + "==CW.Util.GetUserTeamId())";

                case ConditionOperatorType.CurrentTeams:
                    // Team membership is decided by CW.DataForm.IsInUserTeams, not by a comparison
                    // built here.
                    return "(CW.DataForm.IsInUserTeams(" + GetLeftValue(leftElementField) + "))";

                case ConditionOperatorType.NotCurrentTeams:
                    return "(!CW.DataForm.IsInUserTeams(" + GetLeftValue(leftElementField) + "))";

                case ConditionOperatorType.ContainsAny:
                case ConditionOperatorType.DoesNotContainAny:
                case ConditionOperatorType.ContainingAny:
                    throw new NotImplementedException(this.ConditionOperatorType.ToString());

                // Same expressions as Future and Past, and the right operand is not read.
                case ConditionOperatorType.FutureDays:
                    if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.Date)
                        return "({0} > new Date().setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField));

                    return "({0} > new Date())".FormatSelf(GetLeftValue(leftElementField));

                case ConditionOperatorType.PastDays:
                    if (leftElementField.BusinessObjectFieldType == BusinessObjectFieldType.Date)
                        return "({0} < new Date().setHours(0,0,0,0))".FormatSelf(GetLeftValue(leftElementField));

                    return "({0} < new Date())".FormatSelf(GetLeftValue(leftElementField));

                // Any operator not listed gives "true" and places no limit on the rule.
                default: return "true";
            }
        }

    }
}
