/*
 * Decides whether grid format rules match a record and, when one does, copies that rule's styling
 * onto a row or a single cell. For each candidate rule, GetColumnValue reads the record's field as
 * a typed object. GetRuleValue parses the rule's stored string using the type chosen by
 * GetRuleFieldType. Both values then go to an operator resolver picked by the rule's operator,
 * together with the DataType from GetDataType. The resolver factory is built once, on first use,
 * from the user's current date-time at that moment. Both Apply methods stop at the first matching
 * rule, and they log any exception instead of rethrowing it.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.GridFormatRules.Resolvers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.GridFormatRules
{
    public class GridFormatRuleResolver
    {
        private readonly IUserSetting _userSetting;
        /// <summary>
        /// Backing field for the lazily built factory; it stays null until the
        /// OperatorResolverFactory property is first read.
        /// </summary>
        private OperatorResolverFactory _OperatorResolverFactory;
        
        public GridFormatRuleResolver(IUserSetting userSetting)
        {
            _userSetting = userSetting;
        }
         /// <summary>
         /// Builds the factory on first read and returns that same instance afterwards, so every
         /// later rule on this resolver uses the date-time that was current when the first rule was
         /// evaluated.
         /// </summary>
         OperatorResolverFactory OperatorResolverFactory
        {
            get
            {
                if (_OperatorResolverFactory == null)
                {
                    _OperatorResolverFactory = new OperatorResolverFactory(_userSetting.GetCurrentDateTime());
                }
                return _OperatorResolverFactory;
            }
        }
        

        /// <summary>
        /// Walks the rules in list order and skips every rule that is not FormatRow. The first
        /// FormatRow rule whose column is found and whose condition holds wins. All four style
        /// properties are assigned directly, so a null or empty colour on that rule replaces
        /// whatever the row had.
        /// </summary>
        public void ApplyRowRule(DataGridRow dataGridRow, List<GridFormatRule> rules, List<PublishedDataViewColumn> columns, BusinessData record)
        {
            try
            {
                if (rules == null || !rules.Any())
                {
                    return;
                }

                foreach (var rule in rules)
                {
                    if (rule.RuleType == GridFormatRuleType.FormatRow)
                    {
                        // A rule targets a column only when both the field id and the relationship
                        // id are equal, so the same field reached through another relationship
                        // counts as a different column. Find returns null when nothing matches,
                        // and the rule is then skipped.
                        var column = columns.Find(x => x.BusinessObjectFieldId == rule.FieldId && x.RelationshipId == rule.RelationshipId);

                        if (column != null)
                        {
                            var value = GetColumnValue(column.FieldType, record, column.BusinessObjectFieldIdName);
                            // The rule value may be parsed with a different type from the column.
                            // For example, a NextNDays rule on a DATE column turns "7" into the
                            // int 7 rather than trying to read it as a date.
                            var ruleValue = GetRuleValue(rule.RuleValue, GetRuleFieldType(column.FieldType, rule.Operator));


                            // The resolver receives the data type of the column, not of the rule
                            // value, so it can tell how to compare, for example, a date column
                            // against an integer day count.
                            if (IsRuleApplied(value, ruleValue, rule, GetDataType(column.FieldType)))
                            {
                                dataGridRow.BackgroundColor = rule.BackgroundColor;
                                dataGridRow.FontColor = rule.FontColor;
                                dataGridRow.Bold = rule.Bold;
                                dataGridRow.Strikeout = rule.Strikeout;

                                dataGridRow.RuleApplied = true;
                                // Returning here means first match wins: later rules in the list
                                // cannot override a row that is already styled.
                                return;
                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // The exception is logged with the user setting and swallowed. The rules after the
                // failing one are not evaluated for this row, and the caller never sees the error.
                Logger.TraceError(ex, _userSetting);
            }

        }

        /// <summary>
        /// Considers only rules that are not FormatRow and that target this column's field and
        /// relationship, in list order; the first rule whose condition holds wins. Unlike the row
        /// method, it copies each style only when the rule sets it. Empty colours or icon, and
        /// false or null Bold or Strikeout, leave the cell's existing value in place.
        /// </summary>
        public void ApplyColumnRule(Interface.IDataGridColumn dataGridColumn, List<GridFormatRule> rules, PublishedDataViewColumn column, IBusinessData record)
        {
            try
            {
                if (rules == null || !rules.Any())
                {
                    return;
                }

                var columnRules = rules.Where(x => x.RuleType != GridFormatRuleType.FormatRow && x.FieldId == column.BusinessObjectFieldId && x.RelationshipId == column.RelationshipId);
                foreach (var rule in columnRules)
                {
                        var value = GetColumnValue(column.FieldType, record, column.BusinessObjectFieldIdName);
                        var ruleValue = GetRuleValue(rule.RuleValue, GetRuleFieldType(column.FieldType, rule.Operator));


                        if (IsRuleApplied(value, ruleValue, rule, GetDataType(column.FieldType)))
                        {
                        if (rule.BackgroundColor.IsNotEmpty()) { dataGridColumn.BackgroundColor = rule.BackgroundColor; }
                        if (rule.FontColor.IsNotEmpty()) { dataGridColumn.FontColor = rule.FontColor; }
                        // Bold and Strikeout are copied only when true, so a column rule can
                        // switch these on but never off.
                        if (rule.Bold.GetValueOrDefault()) { dataGridColumn.Bold = rule.Bold; }
                        if (rule.Strikeout.GetValueOrDefault()) { dataGridColumn.Strikeout = rule.Strikeout; }
                        if (rule.IconName.IsNotEmpty()) { dataGridColumn.Icon = rule.IconName; }
                        // The matched rule's kind is stored on the cell as its integer enum value.
                        dataGridColumn.RuleType = (int) rule.RuleType;


                        dataGridColumn.RuleApplied = true;

                        return;
                        }
                   

                }
               


            }
            catch (Exception ex)
            {
                Logger.TraceError(ex, _userSetting);
            }

        }

        /// <summary>
        /// Converts the rule's stored text into the same kind of value that GetColumnValue produces
        /// for that field type, so the resolver compares like with like. An empty rule value gives
        /// null. Types without a case, such as TEXT, come back as the original string; for example,
        /// INTEGER with "15" yields the nullable int 15.
        /// </summary>
        public object GetRuleValue(string ruleValue, BusinessObjectFieldType businessObjectFieldType)
        {

            if (ruleValue.IsEmpty()) { return null; }

            switch(businessObjectFieldType)
            {
                case BusinessObjectFieldType.BOOLEAN:
                    return ruleValue.ToBool();
                case BusinessObjectFieldType.DATE:
                case BusinessObjectFieldType.DATETIME:
                    // DATE and DATETIME rule values are parsed with the user's current culture, so
                    // the stored text is read in that culture's date order.
                    return ruleValue.ToDate(_userSetting.CurrentCulture);
                case BusinessObjectFieldType.DECIMAL:
                case BusinessObjectFieldType.MONEY:
                    return ruleValue.ToDecimal();
                case BusinessObjectFieldType.INTEGER:
                case BusinessObjectFieldType.FILE:
                case BusinessObjectFieldType.LOCALIZEDVALUE:
                    return ruleValue.ToNullableInt();
                case BusinessObjectFieldType.TIME:
                    return ruleValue.ToTimeSpan();
                case BusinessObjectFieldType.ID:
                case BusinessObjectFieldType.BUSINESSREF:
                case BusinessObjectFieldType.EMPLOYEEREF:
                case BusinessObjectFieldType.FORM:
                case BusinessObjectFieldType.CHOOSE:
                case BusinessObjectFieldType.MULTILOOKUP:
                case BusinessObjectFieldType.ASPOBJECTREF:
                case BusinessObjectFieldType.LOCATIONREF:
                    return ruleValue.ToGuid();
                default:
                    return ruleValue;
            }

        }

        /// <summary>
        /// Reads the record's field as a nullable value of the type that matches its field type.
        /// Types without a case fall back to the untyped GetValue.
        /// </summary>
        public object GetColumnValue(BusinessObjectFieldType businessObjectFieldType,IBusinessData record, string fieldName) 
        {

            switch(businessObjectFieldType)
            {
                case BusinessObjectFieldType.BOOLEAN:
                    return record.GetFieldValue<bool?>(fieldName);
                case BusinessObjectFieldType.DATE:
                    return record.GetFieldValue<DateTime?>(fieldName);
                case BusinessObjectFieldType.DECIMAL:
                case BusinessObjectFieldType.MONEY:
                    return record.GetFieldValue<decimal?>(fieldName);
                case BusinessObjectFieldType.INTEGER:
                case BusinessObjectFieldType.FILE:
                case BusinessObjectFieldType.LOCALIZEDVALUE:
                    return record.GetFieldValue<int?>(fieldName);
                case BusinessObjectFieldType.DATETIME:
                    // Only DATETIME is converted from UTC to the user's time; DATE values are
                    // compared exactly as stored.
                    return _userSetting.ConvertTimeFromUtc(record.GetFieldValue<DateTime?>(fieldName), false);
                case BusinessObjectFieldType.TEXT:
                case BusinessObjectFieldType.VALUELIST:
                case BusinessObjectFieldType.NOTES:
                case BusinessObjectFieldType.MULTIIMAGE:
                case BusinessObjectFieldType.EXPANDINGLISTBOX:
                case BusinessObjectFieldType.IMAGE:
                case BusinessObjectFieldType.URL:
                case BusinessObjectFieldType.EMAIL:
                    return record.GetFieldValue<string>(fieldName);
                case BusinessObjectFieldType.TIME:
                    return record.GetFieldValue<TimeSpan?>(fieldName);
                case BusinessObjectFieldType.ID:
                case BusinessObjectFieldType.BUSINESSREF:
                case BusinessObjectFieldType.EMPLOYEEREF:
                case BusinessObjectFieldType.FORM:
                case BusinessObjectFieldType.CHOOSE:
                case BusinessObjectFieldType.MULTILOOKUP:
                case BusinessObjectFieldType.ASPOBJECTREF:
                case BusinessObjectFieldType.LOCATIONREF:
                    return record.GetFieldValue<Guid?>(fieldName);
                default:
                    return record.GetValue(fieldName);
            }

        }
        /// <summary>
        /// An operator with no registered resolver makes the rule simply not match, instead of
        /// raising an error. The resolver also receives the whole rule, alongside both values and
        /// the data type.
        /// </summary>
        private bool IsRuleApplied(object columnValue, object ruleValue, GridFormatRule rule, DataType dataType)
        {
            var resolver = OperatorResolverFactory.Get(rule.Operator);

            if (resolver == null)
            {
                return false;
            }

            return resolver.Parse(columnValue, ruleValue, dataType, rule);
        }

        /// <summary>
        /// Current-user, current-period, AfterNDays, role-to-location and the N-days/months/years,
        /// month-number and X-hours/minutes operators keep their rule value as an integer,
        /// whatever the column's own type; their resolvers read it as an int.
        /// </summary>
        public BusinessObjectFieldType GetRuleFieldType(BusinessObjectFieldType businessObjectFieldType, GridFormatRuleOperator operatorType)
        {
            // These tests rely on the declaration order of GridFormatRuleOperator: inserting a new
            // member between any pair of bounds silently makes it parse its value as an integer.
            // Because && binds tighter than ||, each lower and upper bound pair is tested
            // together.
            if  (operatorType >= GridFormatRuleOperator.CurrentUser && operatorType <= GridFormatRuleOperator.CurrentWeek 
                || operatorType == GridFormatRuleOperator.AfterNDays
                || operatorType >= GridFormatRuleOperator.NextNDays && operatorType <= GridFormatRuleOperator.OlderThanNYears
                || operatorType >= GridFormatRuleOperator.EqualsMonthNumber && operatorType <= GridFormatRuleOperator.LastXMinutes
                || operatorType >= GridFormatRuleOperator.HasRole && operatorType <= GridFormatRuleOperator.HasLocation)
            {
                return BusinessObjectFieldType.INTEGER;
            }
            return businessObjectFieldType;

        }
        /// <summary>
        /// Gives the resolver the comparison type for a column. DECIMAL and MONEY stay distinct
        /// here, although they parse the same way. Unlisted field types become Text, in line with
        /// GetRuleValue keeping them as strings. A new field type therefore needs a case in this
        /// switch, GetColumnValue and GetRuleValue to be compared as anything but text.
        /// </summary>
        public DataType GetDataType(BusinessObjectFieldType businessObjectFieldType)
        {

            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.BOOLEAN:
                    return DataType.Boolean;
                case BusinessObjectFieldType.DATE:
                    return DataType.Date;
                case BusinessObjectFieldType.DECIMAL:
                    return DataType.Decimal;
                case BusinessObjectFieldType.MONEY:
                    return DataType.Money;
                case BusinessObjectFieldType.INTEGER:
                case BusinessObjectFieldType.FILE:
                case BusinessObjectFieldType.LOCALIZEDVALUE:
                    return DataType.Integer;
                case BusinessObjectFieldType.DATETIME:
                    return DataType.DateTime;
                case BusinessObjectFieldType.TEXT:
                case BusinessObjectFieldType.VALUELIST:
                case BusinessObjectFieldType.NOTES:
                case BusinessObjectFieldType.MULTIIMAGE:
                case BusinessObjectFieldType.EXPANDINGLISTBOX:
                case BusinessObjectFieldType.IMAGE:
                case BusinessObjectFieldType.URL:
                case BusinessObjectFieldType.EMAIL:
                    return DataType.Text;
                case BusinessObjectFieldType.TIME:
                    return DataType.Time;
                case BusinessObjectFieldType.ID:
                case BusinessObjectFieldType.BUSINESSREF:
                case BusinessObjectFieldType.EMPLOYEEREF:
                case BusinessObjectFieldType.FORM:
                case BusinessObjectFieldType.CHOOSE:
                case BusinessObjectFieldType.MULTILOOKUP:
                case BusinessObjectFieldType.ASPOBJECTREF:
                case BusinessObjectFieldType.LOCATIONREF:
                    return DataType.UniqueIdentifier;
                default:
                    return DataType.Text;
            }

        }


    }
}
