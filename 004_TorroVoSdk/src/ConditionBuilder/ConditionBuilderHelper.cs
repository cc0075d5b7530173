/*
 * Translates between business-object metadata and the client condition builder, in both
 * directions. The public field-type and question-type helpers choose the type name, validation,
 * getter, setter, input control, operator list and extra data for each field and builder mode.
 * ConvertToConditionBuilderFields and the other Convert methods assemble these into client fields,
 * operators and relationships. Going back, ConvertToDataQuery and ToDataFilter turn a rule tree
 * into DataQuery conditions and inner joins, and GetConditionBuilderQuery,
 * ConvertRelationshipIntoConditionBuilderQuery and ConvertToConditionBuilderColumns rebuild rules
 * and columns from a stored query and layout. Both directions need operator names that Enum.Parse
 * can read, upper-case table aliases, and values formatted and parsed in the user's culture; the
 * only state is static read-only fields, and some calls change the objects passed in.
 */
using TorroVo.Portal.Shared;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Expressions;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.ConditionBuilder
{
    public static class ConditionBuilderHelper
    {
        /// <summary>
        /// Only the first character of this string is used, as the char passed to Split when a
        /// condition's UIText is broken into one label per value. A label that itself contains "~"
        /// therefore yields extra parts.
        /// </summary>
        private static readonly string _LookupSeparator = "~";
        /// <summary>
        /// Question types listed for exclusion as parents, exposed through IReadOnlyList so holders
        /// of the field see no Add method. SecondaryGridQuestion_UnlimitedRows is also in
        /// ExcludedQuestionTypes.
        /// </summary>
        public static readonly IReadOnlyList<QuestionType> ExludedParentQuestionTypes = new List<QuestionType>()
        {
            QuestionType.SecondaryGridQuestion_UnlimitedRows
        };
        /// <summary>
        /// None of these question types has a case in GetInput or GetOperators. For each of them
        /// GetInput returns null and GetOperators returns an empty array.
        /// </summary>
        public static readonly IReadOnlyList<QuestionType> ExcludedQuestionTypes = new List<QuestionType>()
        {
            QuestionType.DocumentField,
            QuestionType.DocumentListField,
            QuestionType.Flag,
            QuestionType.HyperLinkOtherDocument,
            QuestionType.Graph,
            QuestionType.EditableList,
            QuestionType.CMSListWithRelatedRecords,
            QuestionType.SecondaryGridQuestion_UnlimitedRows,
            QuestionType.SecondaryGridQuestion,
            QuestionType.PrimaryGridQuestion,
            QuestionType.TableQuestionPerCell,
            QuestionType.WriteBackField,
            QuestionType.Text,
            QuestionType.HyperlinkGroupQuestion,
            QuestionType.ImageQuestion,
            QuestionType.SignatureQuestion,
            QuestionType.DrawingCanvasQuestion
        };
        /// <summary>
        /// The names the operator lists below give operators that share their number with other
        /// names in ConditionOperatorType. ToString may return any name of a shared number.
        /// </summary>
        private static readonly string[] _OperatorNames = new[]
        {
            nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual), nameof(ConditionOperatorType.GreaterThan), nameof(ConditionOperatorType.GreaterThanOrEqual),
            nameof(ConditionOperatorType.LessThan), nameof(ConditionOperatorType.LessThanOrEqual), nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank),
            nameof(ConditionOperatorType.IsLike), nameof(ConditionOperatorType.IsNotLike), nameof(ConditionOperatorType.Within), nameof(ConditionOperatorType.CurrentWeek),
            nameof(ConditionOperatorType.NextXDays), nameof(ConditionOperatorType.LastXDays), nameof(ConditionOperatorType.NextXMonths), nameof(ConditionOperatorType.LastXMonths),
            nameof(ConditionOperatorType.NextXYears), nameof(ConditionOperatorType.LastXYears), nameof(ConditionOperatorType.CurrentUser), nameof(ConditionOperatorType.NotCurrentUser),
            nameof(ConditionOperatorType.CurrentUserAny), nameof(ConditionOperatorType.NotCurrentUserAny), nameof(ConditionOperatorType.CurrentBusinessUnit), nameof(ConditionOperatorType.CurrentTeam),
            nameof(ConditionOperatorType.CurrentTeamAny), nameof(ConditionOperatorType.CurrentWebsite), nameof(ConditionOperatorType.CurrentWebsiteUser), nameof(ConditionOperatorType.CurrentPerson),
            nameof(ConditionOperatorType.IsAnyFromRelatedRecord)
        };

        /// <summary>
        /// The builder's name of an operator, the one its operator lists use.
        /// </summary>
        internal static string GetOperatorName(ConditionOperatorType operatorType)
        {
            // Every call parses each entry of _OperatorNames back to its enum value and compares
            // it, so the first listed name whose number equals operatorType wins. An operator
            // whose number matches no entry falls back to ToString. If IsEqual shared its number
            // with another member, ToString might give the other name, but this returns "IsEqual".
            // AddConditionToDataFilter later parses that same name back with Enum.Parse.
            return _OperatorNames.FirstOrDefault(x => (ConditionOperatorType)Enum.Parse(typeof(ConditionOperatorType), x) == operatorType) ?? operatorType.ToString();
        }

        /// <summary>
        /// Gives the lower-case type name the client builder uses for a field. In BusinessRules,
        /// DataViewDefinition and Dashboard modes every field is "string" whatever its stored type.
        /// In other modes Boolean, Date and DateTime, Time, Decimal and Money, and the whole-number
        /// types get their own names, and the rest fall back to "string". For example, Money in
        /// AdvancedSearch gives "double", and SingleSelectOptionSet gives "integer".
        /// </summary>
        public static string GetTypePropertyValueFromFieldType(BusinessObjectFieldType businessObjectFieldType, ConditionBuilderMode mode)
        {
            // The mode check comes first, so in these three modes the switch below is never
            // reached.
            if (mode == ConditionBuilderMode.BusinessRules || mode == ConditionBuilderMode.DataViewDefinition
                || mode == ConditionBuilderMode.Dashboard)
            {
                return ConditionBuilderFieldType.String.ToString().ToLower();
            }

            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    return ConditionBuilderFieldType.Boolean.ToString().ToLower();
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    return ConditionBuilderFieldType.Date.ToString().ToLower();
                case BusinessObjectFieldType.Time:
                    return ConditionBuilderFieldType.Time.ToString().ToLower();
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    return ConditionBuilderFieldType.Double.ToString().ToLower();
                case BusinessObjectFieldType.WholeNumber:
                // SingleSelectOptionSet is typed as an integer. GetValueByFieldType likewise
                // parses option-set values with ToInt.
                case BusinessObjectFieldType.SingleSelectOptionSet:
                case BusinessObjectFieldType.UnformattedNumber:
                    return ConditionBuilderFieldType.Integer.ToString().ToLower();
                default:
                    return ConditionBuilderFieldType.String.ToString().ToLower();
            }
        }

        /// <summary>
        /// Returns the client validation setting for a field. EMail, Url and Guid get a
        /// regular-expression literal written as text; date, time and number types get a JObject
        /// naming a client callback; everything else gets null. Nothing is validated in
        /// BusinessRules, DataViewDefinition or Dashboard modes.
        /// </summary>
        public static object GetValidationPropertyValueFromFieldType(BusinessObjectField field, ConditionBuilderMode mode)
        {
            var fieldType = field.BusinessObjectFieldType;
            // A field flagged as primary key is treated as PrimaryKey whatever its stored type.
            // PrimaryKey has no case below, so a Guid-typed primary key gets null rather than the
            // GUID pattern. The same override runs in the getter, setter, input, operator-list and
            // data helpers, so they all see one type.
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            // The mode check runs after the primary-key override, so in these modes the override
            // has no effect on the result.
            if (mode == ConditionBuilderMode.BusinessRules || mode == ConditionBuilderMode.DataViewDefinition
                || mode == ConditionBuilderMode.Dashboard)
            {
                return null;
            }

            switch (fieldType)
            {
                case BusinessObjectFieldType.EMail:
                    return "{ format: /^\\w+@[a-zA-Z_]+?\\.[a-zA-Z]{2,3}$/ }";
                case BusinessObjectFieldType.Url:
                    return "{ format: /^https?:\\/\\/(www\\.)?[-a-zA-Z0-9@:%._\\+~#=]{2,256}\\.[a-z]{2,6}\\b([-a-zA-Z0-9@:%_\\+.~#?&//=]*)$/ }";
                case BusinessObjectFieldType.Guid:
                    return "{ format: /^[0-9a-f]{8}-[0-9a-f]{4}-[1-5][0-9a-f]{3}-[89ab][0-9a-f]{3}-[0-9a-f]{12}$/i }";
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    // Date and DateTime share one callback. WholeNumber, Decimal and Money share
                    // the number-range callback. UnformattedNumber is not listed and gets no
                    // validation.
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.HybridDateValidator"));
                case BusinessObjectFieldType.Time:
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.TimeValidator"));
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.NumberRangeValidator"));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Names the client function that reads a rule's value for this field. BusinessRules and
        /// Workflow modes use the RuleInput set, and every other mode uses the
        /// ConditionBuilderInputs set. Key, lookup, owner and option-set fields get the lookup
        /// variant, and plain value types get the value variant. Types with no case, such as Guid,
        /// File, Customer or the multi-select types, get null.
        /// </summary>
        public static string GetValueGetterPropertyValueFromFieldType(BusinessObjectField field, ConditionBuilderMode mode)
        {
            var fieldType = field.BusinessObjectFieldType;
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            switch (fieldType)
            {
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    // Only the function's namespace depends on the mode; the choice between lookup
                    // and value variant depends only on the type.
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.LookupGetter";
                        default:
                            return "CW.ConditionBuilderInputs.LookupGetter";
                    }
                case BusinessObjectFieldType.Boolean:
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.EMail:
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.Money:
                case BusinessObjectFieldType.MultilineText:
                case BusinessObjectFieldType.IPAddress:
                case BusinessObjectFieldType.Url:
                case BusinessObjectFieldType.DateTime:
                case BusinessObjectFieldType.Note:
                case BusinessObjectFieldType.SingleLineText:
                case BusinessObjectFieldType.Time:
                case BusinessObjectFieldType.AutoNumber:
                case BusinessObjectFieldType.UnformattedNumber:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.ValueGetter";
                        default:
                            return "CW.ConditionBuilderInputs.ValueGetter";
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Mirrors GetValueGetterPropertyValueFromFieldType case for case and returns the matching
        /// setter name. A type that has a getter also has a setter, and a type without one gets
        /// null from both, so a change to one case list belongs in the other too.
        /// </summary>
        public static string GetValueSetterPropertyValueFromFieldType(BusinessObjectField field, ConditionBuilderMode mode)
        {
            var fieldType = field.BusinessObjectFieldType;
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            switch (fieldType)
            {
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.LookupSetter";
                        default:
                            return "CW.ConditionBuilderInputs.LookupSetter";
                    }
                case BusinessObjectFieldType.Boolean:
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.EMail:
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.Money:
                case BusinessObjectFieldType.MultilineText:
                case BusinessObjectFieldType.IPAddress:
                case BusinessObjectFieldType.Url:
                case BusinessObjectFieldType.DateTime:
                case BusinessObjectFieldType.Note:
                case BusinessObjectFieldType.SingleLineText:
                case BusinessObjectFieldType.Time:
                case BusinessObjectFieldType.AutoNumber:
                case BusinessObjectFieldType.UnformattedNumber:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.ValueSetter";
                        default:
                            return "CW.ConditionBuilderInputs.ValueSetter";
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Picks the preselected operator from the stored type alone, without the primary-key
        /// override the other helpers apply. MultilineText and File, whose operator lists hold only
        /// IsNotBlank and IsBlank, start on IsNotBlank. Every other type starts on IsEqual.
        /// </summary>
        public static string GetDefaultOperatorPropertyValueFromFieldTypeAndCondition(
            BusinessObjectFieldType businessObjectFieldType)
        {
            if (businessObjectFieldType == BusinessObjectFieldType.MultilineText ||
                businessObjectFieldType == BusinessObjectFieldType.File)
                return nameof(ConditionOperatorType.IsNotBlank);
            return nameof(ConditionOperatorType.IsEqual);
        }

        /// <summary>
        /// Names the client input control for a field, split into the same two mode groups as the
        /// getter and setter. The control follows the kind of value: boolean, time, lookup (key,
        /// lookup, owner, option set), single-line text (EMail, SingleLineText, Url, IPAddress,
        /// AutoNumber), multiline (MultilineText, Note), date, decimal or numeric. Any other type
        /// gets null.
        /// </summary>
        public static string GetInputPropertyValueFromFieldTypeAndCondition(BusinessObjectField field, ConditionBuilderMode mode)
        {
            var fieldType = field.BusinessObjectFieldType;
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            switch (fieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.BooleanInput";
                        default:
                            return "CW.ConditionBuilderInputs.BooleanInput";
                    }
                case BusinessObjectFieldType.Time:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.TimeInput";
                        default:
                            return "CW.ConditionBuilderInputs.TimeInput";
                    }
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.LookupInput";
                        default:
                            return "CW.ConditionBuilderInputs.LookupInput";
                    }
                case BusinessObjectFieldType.EMail:
                case BusinessObjectFieldType.SingleLineText:
                case BusinessObjectFieldType.Url:
                case BusinessObjectFieldType.IPAddress:
                case BusinessObjectFieldType.AutoNumber:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.SingleLineInput";
                        default:
                            return "CW.ConditionBuilderInputs.SingleLineInput";
                    }
                case BusinessObjectFieldType.MultilineText:
                case BusinessObjectFieldType.Note:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.MultilineInput";
                        default:
                            return "CW.ConditionBuilderInputs.MultilineInput";
                    }
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.DateInput";
                        default:
                            return "CW.ConditionBuilderInputs.DateInput";
                    }
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.DecimalInput";
                        default:
                            return "CW.ConditionBuilderInputs.DecimalInput";
                    }
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.UnformattedNumber:
                    switch (mode)
                    {
                        case ConditionBuilderMode.BusinessRules:
                        case ConditionBuilderMode.Workflow:
                            return "CW.RuleInput.NumericInput";
                        default:
                            return "CW.ConditionBuilderInputs.NumericInput";
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a field's operator list: the base list for its type, then, outside Workflow mode,
        /// operators that refer to the current user, team, person or similar.
        /// referenceBusinessObjectName is matched in lower case, so "SystemUser" and "systemuser"
        /// behave the same. Example: an Owner field pointing at systemuser in AdvancedSearch gets
        /// the 6 base operators, the four user operators, then InContactList and NotInContactList,
        /// 12 in all.
        /// </summary>
        public static string[] GetOperatorsPropertyFromField(BusinessObjectField field,
            string referenceBusinessObjectName, ConditionBuilderMode mode)
        {
            var fieldType = field.BusinessObjectFieldType;
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            // Each Add below returns an array that replaces operators, so the base list is
            // extended in the order shown.
            var operators = GetOperatorsByFieldType(fieldType, mode);

            // Workflow mode receives only the base list for the type; every addition below is
            // skipped.
            if (mode != ConditionBuilderMode.Workflow)
            {
                // Only primary keys and owners are matched by the name of the referenced object. A
                // Lookup field gets its operators in the next block whatever it points at, and a
                // name without a case here adds nothing.
                if (fieldType == BusinessObjectFieldType.PrimaryKey || fieldType == BusinessObjectFieldType.Owner)
                {
                    // A name that IsNotEmpty rejects skips the switch, so ToLower is reached only
                    // with a name it accepts.
                    if (referenceBusinessObjectName.IsNotEmpty())
                    {
                        switch (referenceBusinessObjectName.ToLower())
                        {
                            // In BusinessRules mode only this case (CurrentUser, NotCurrentUser)
                            // and the team case (all three team operators) add anything. The Any
                            // user variants and every other case are gated on the mode.
                            case "systemuser":
                                operators = operators.Add(nameof(ConditionOperatorType.CurrentUser));
                                operators = operators.Add(nameof(ConditionOperatorType.NotCurrentUser));
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentUserAny));
                                    operators = operators.Add(nameof(ConditionOperatorType.NotCurrentUserAny));
                                }
                                break;
                            case "businessunit":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentBusinessUnit));
                                    operators = operators.Add(nameof(ConditionOperatorType.AllowedBuAndChildBu));
                                }
                                break;
                            case "team":
                                operators = operators.Add(nameof(ConditionOperatorType.CurrentTeam));
                                operators = operators.Add(nameof(ConditionOperatorType.NotCurrentTeam));
                                operators = operators.Add(nameof(ConditionOperatorType.CurrentTeamAny));
                                break;
                            case "website":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentWebsite));
                                }
                                break;
                            case "websiteuser":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentWebsiteUser));
                                }
                                break;
                            case "person":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentPerson));
                                    operators = operators.Add(nameof(ConditionOperatorType.InPersonTeam));
                                }
                                break;
                            // Professional and staffmembership share one branch and get
                            // CurrentPerson only, without the InPersonTeam that person adds.
                            case "professional":
                            case "staffmembership":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.CurrentPerson));
                                }
                                break;
                            case "provider":
                                if (mode != ConditionBuilderMode.BusinessRules)
                                {
                                    operators = operators.Add(nameof(ConditionOperatorType.EqualToOrDescendant));
                                }
                                break;
                        }
                    }
                }

                // A Lookup field gets the user and team operators whatever object it references,
                // and outside BusinessRules also the website-user, person and descendant
                // operators. Example: a Lookup in BusinessRules gets its 6 base operators plus
                // CurrentUser, NotCurrentUser, CurrentTeam, NotCurrentTeam and CurrentTeamAny, 11
                // in all.
                if (fieldType == BusinessObjectFieldType.Lookup)
                {
                    operators = operators.Add(nameof(ConditionOperatorType.CurrentUser));
                    operators = operators.Add(nameof(ConditionOperatorType.NotCurrentUser));
                    if (mode != ConditionBuilderMode.BusinessRules)
                    {
                        operators = operators.Add(nameof(ConditionOperatorType.CurrentUserAny));
                        operators = operators.Add(nameof(ConditionOperatorType.NotCurrentUserAny));
                    }
                    operators = operators.Add(nameof(ConditionOperatorType.CurrentTeam));
                    operators = operators.Add(nameof(ConditionOperatorType.NotCurrentTeam));
                    operators = operators.Add(nameof(ConditionOperatorType.CurrentTeamAny));
                    if (mode != ConditionBuilderMode.BusinessRules)
                    {
                        operators = operators.Add(nameof(ConditionOperatorType.CurrentWebsiteUser));
                        operators = operators.Add(nameof(ConditionOperatorType.CurrentPerson));
                        operators = operators.Add(nameof(ConditionOperatorType.InPersonTeam));
                        operators = operators.Add(nameof(ConditionOperatorType.EqualToOrDescendant));
                    }
                }

                // Contact-list operators go to every key, lookup and owner field outside
                // BusinessRules mode. They are added after the context operators, so in those
                // modes they come last.
                if (mode != ConditionBuilderMode.BusinessRules
                    && (fieldType == BusinessObjectFieldType.PrimaryKey || fieldType == BusinessObjectFieldType.Lookup || fieldType == BusinessObjectFieldType.Owner))
                {
                    operators = operators.Add(nameof(ConditionOperatorType.InContactList));
                    operators = operators.Add(nameof(ConditionOperatorType.NotInContactList));
                }
            }

            return operators;
        }

        /// <summary>
        /// Base operator names for a field type. The mode matters only for Time, Date and DateTime,
        /// which gain relative-time operators in DataViewCondition and AdvancedSearch. A type with
        /// no case, such as Guid, gets an empty array and so offers no operator.
        /// </summary>
        public static string[] GetOperatorsByFieldType(BusinessObjectFieldType fieldType, ConditionBuilderMode mode)
        {
            switch (fieldType)
            {
                // EMail has equality and blank checks but, unlike the text types below, no IsLike,
                // IsNotLike or Within.
                case BusinessObjectFieldType.EMail:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                    };
                case BusinessObjectFieldType.SingleLineText:
                case BusinessObjectFieldType.Note:
                case BusinessObjectFieldType.IPAddress:
                case BusinessObjectFieldType.Url:
                case BusinessObjectFieldType.AutoNumber:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.IsLike),
                        nameof(ConditionOperatorType.IsNotLike),
                        nameof(ConditionOperatorType.Within)
                    };
                case BusinessObjectFieldType.Boolean:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual)
                    };
                // Time starts with 8 comparison and blank operators. DataViewCondition and
                // AdvancedSearch add 9 more, for 17 in all.
                case BusinessObjectFieldType.Time:
                    var timeOperators = new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.GreaterThan),
                        nameof(ConditionOperatorType.GreaterThanOrEqual),
                        nameof(ConditionOperatorType.LessThan),
                        nameof(ConditionOperatorType.LessThanOrEqual),
                    };
                    if (mode == ConditionBuilderMode.DataViewCondition || mode == ConditionBuilderMode.AdvancedSearch)
                    {
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.Today));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.Yesterday));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.Between));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.NotBetween));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.LastXHours));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.NextXHours));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.HoursAgo));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.HoursFromNow));
                        timeOperators = timeOperators.Add(nameof(ConditionOperatorType.LastXMinutes));
                    }
                    return timeOperators;
                // Date and DateTime share a base list of 25 operators. Date in BusinessRules keeps
                // those 25. DateTime in AdvancedSearch adds CurrentDateTime, the nine period
                // operators, the five hour and minute operators, then NotDue and Overdue, 42 in
                // all.
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    var dateOperators = new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.Between),
                        nameof(ConditionOperatorType.NotBetween),
                        nameof(ConditionOperatorType.GreaterThan),
                        nameof(ConditionOperatorType.GreaterThanOrEqual),
                        nameof(ConditionOperatorType.LessThan),
                        nameof(ConditionOperatorType.LessThanOrEqual),
                        nameof(ConditionOperatorType.Today),
                        nameof(ConditionOperatorType.Yesterday),
                        nameof(ConditionOperatorType.Tomorrow),
                        nameof(ConditionOperatorType.CurrentWeek),
                        nameof(ConditionOperatorType.NextXDays),
                        nameof(ConditionOperatorType.NextXWeeks),
                        nameof(ConditionOperatorType.NextXMonths),
                        nameof(ConditionOperatorType.LastXDays),
                        nameof(ConditionOperatorType.LastXWeeks),
                        nameof(ConditionOperatorType.LastXMonths),
                        nameof(ConditionOperatorType.LastXQuarters),
                        nameof(ConditionOperatorType.NextXQuarters),
                        nameof(ConditionOperatorType.LastXYears),
                        nameof(ConditionOperatorType.CurrentDate),
                        nameof(ConditionOperatorType.NextXYears)
                    };

                    // CurrentDateTime is only for DateTime and is withheld in BusinessRules mode.
                    // This check is separate from the DataViewCondition and AdvancedSearch block
                    // below.
                    if (fieldType == BusinessObjectFieldType.DateTime && mode != ConditionBuilderMode.BusinessRules)
                    {
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.CurrentDateTime));
                    }

                    // In these two modes Date gets 11 extra operators and DateTime 16, as the hour
                    // and minute operators are only for DateTime.
                    if (mode == ConditionBuilderMode.DataViewCondition || mode == ConditionBuilderMode.AdvancedSearch)
                    {
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.CurrentMonthToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.CurrentQuarterToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.CurrentWeekdayToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.PreviousMonthToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.PreviousQuarterToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.PreviousWeekdayToDate));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.ThisMonth));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.ThisQuarter));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.ThisWeekend));

                        if (fieldType == BusinessObjectFieldType.DateTime)
                        {
                            dateOperators = dateOperators.Add(nameof(ConditionOperatorType.LastXHours));
                            dateOperators = dateOperators.Add(nameof(ConditionOperatorType.NextXHours));
                            dateOperators = dateOperators.Add(nameof(ConditionOperatorType.HoursAgo));
                            dateOperators = dateOperators.Add(nameof(ConditionOperatorType.HoursFromNow));
                            dateOperators = dateOperators.Add(nameof(ConditionOperatorType.LastXMinutes));
                        }

                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.NotDue));
                        dateOperators = dateOperators.Add(nameof(ConditionOperatorType.Overdue));
                    }
                    return dateOperators;
                // These types only offer blank checks; their values are never compared.
                case BusinessObjectFieldType.MultilineText:
                case BusinessObjectFieldType.MultiSelectOptionSet:
                case BusinessObjectFieldType.File:
                case BusinessObjectFieldType.Image:
                case BusinessObjectFieldType.RichText:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank)
                    };
                // Key, owner, lookup, option-set and customer fields share six operators.
                // GetOperatorsPropertyFromField extends this list for keys, owners and lookups.
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                case BusinessObjectFieldType.Customer:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.In),
                        nameof(ConditionOperatorType.NotIn),
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                    };
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.Money:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank),
                        nameof(ConditionOperatorType.Between),
                        nameof(ConditionOperatorType.NotBetween),
                        nameof(ConditionOperatorType.GreaterThanOrEqual),
                        nameof(ConditionOperatorType.GreaterThan),
                        nameof(ConditionOperatorType.LessThanOrEqual),
                        nameof(ConditionOperatorType.LessThan)
                    };
                // UnformattedNumber has the numeric comparisons but no IsBlank or IsNotBlank,
                // unlike Decimal, WholeNumber and Money above.
                case BusinessObjectFieldType.UnformattedNumber:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.Between),
                        nameof(ConditionOperatorType.NotBetween),
                        nameof(ConditionOperatorType.GreaterThanOrEqual),
                        nameof(ConditionOperatorType.GreaterThan),
                        nameof(ConditionOperatorType.LessThanOrEqual),
                        nameof(ConditionOperatorType.LessThan)
                    };
                // MultiSelectLookup gets the same six operators as the single-valued key types, In
                // and NotIn included.
                case BusinessObjectFieldType.MultiSelectLookup:
                    return new[]
                    {
                        nameof(ConditionOperatorType.IsEqual),
                        nameof(ConditionOperatorType.IsNotEqual),
                        nameof(ConditionOperatorType.In),
                        nameof(ConditionOperatorType.NotIn),
                        nameof(ConditionOperatorType.IsNotBlank),
                        nameof(ConditionOperatorType.IsBlank)
                    };
                default:
                    return new string[] { };
            }
        }

        /// <summary>
        /// Builds the extra data the client needs for key, lookup, owner, date, time and option-set
        /// fields. For a primary key the given businessObjectName is stored as it is. An owner
        /// always points at "team". A lookup also carries its own field name. Other types get null.
        /// </summary>
        public static ConditionBuilderRuleData GetDataPropertyValueFromBusinessObjectAndField(BusinessObjectField field, string businessObjectName)
        {
            var fieldType = field.BusinessObjectFieldType;
            if (field.IsPrimaryKey == true)
                fieldType = BusinessObjectFieldType.PrimaryKey;

            switch (fieldType)
            {
                case BusinessObjectFieldType.PrimaryKey:
                    return new ConditionBuilderRuleData()
                    {
                        BusinessObjectName = businessObjectName
                    };
                case BusinessObjectFieldType.Owner:
                    return new ConditionBuilderRuleData()
                    {
                        BusinessObjectName = "team"
                    };
                case BusinessObjectFieldType.Lookup:
                    return new ConditionBuilderRuleData()
                    {
                        BusinessObjectName = businessObjectName,
                        MultiLookupFieldName = field.Name
                    };
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    return new ConditionBuilderRuleData()
                    {
                        IsDateTime = true
                    };
                case BusinessObjectFieldType.Time:
                    return new ConditionBuilderRuleData()
                    {
                        IsTime = true
                    };
                // OptionSetId must have a value for an option-set field; reading Value on an empty
                // Nullable throws InvalidOperationException.
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    return new ConditionBuilderRuleData()
                    {
                        OptionSetId = field.OptionSetId.Value.ToString()
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets the Multiple flag of a client operator. It is true only for In, NotIn, Range and
        /// IsLikeAdvanceSearch, and false for every other operator, IsEqual included.
        /// </summary>
        public static bool GetMultiplePropertyValueFromOperatorType(ConditionOperatorType operatorMetadata)
        {
            if (operatorMetadata == ConditionOperatorType.In
                || operatorMetadata == ConditionOperatorType.NotIn
                || operatorMetadata == ConditionOperatorType.Range
                || operatorMetadata == ConditionOperatorType.IsLikeAdvanceSearch)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Number of value inputs an operator needs. Blank checks and operators resolved from the
        /// user, team, period or similar need 0, and Between and NotBetween need 2. Everything else
        /// needs 1, including the LastX and NextX operators, whose single input
        /// GetValueByFieldTypeAndOperator parses as a count with ToInt.
        /// </summary>
        public static int GetNbInputsPropertyValueFromOperatorType(ConditionOperatorType operatorMetadata)
        {
            switch (operatorMetadata)
            {
                case ConditionOperatorType.IsBlank:
                case ConditionOperatorType.IsNotBlank:
                case ConditionOperatorType.CurrentDate:
                case ConditionOperatorType.Yesterday:
                case ConditionOperatorType.Today:
                case ConditionOperatorType.CurrentUser:
                case ConditionOperatorType.NotCurrentUser:
                case ConditionOperatorType.Tomorrow:
                case ConditionOperatorType.CurrentWeek:
                case ConditionOperatorType.CurrentTeam:
                case ConditionOperatorType.NotCurrentTeam:
                case ConditionOperatorType.CurrentUserAny:
                case ConditionOperatorType.NotCurrentUserAny:
                case ConditionOperatorType.CurrentBusinessUnit:
                case ConditionOperatorType.AllowedBuAndChildBu:
                case ConditionOperatorType.IsAny:
                case ConditionOperatorType.IsAnyFromRelatedRecord:
                case ConditionOperatorType.CurrentTeamAny:
                case ConditionOperatorType.CurrentWebsite:
                case ConditionOperatorType.CurrentWebsiteUser:
                case ConditionOperatorType.CurrentPerson:
                case ConditionOperatorType.EqualToOrDescendant:
                case ConditionOperatorType.CurrentMonthToDate:
                case ConditionOperatorType.CurrentWeekdayToDate:
                case ConditionOperatorType.CurrentQuarterToDate:
                case ConditionOperatorType.ThisMonth:
                case ConditionOperatorType.ThisWeekend:
                case ConditionOperatorType.ThisQuarter:
                case ConditionOperatorType.PreviousMonthToDate:
                case ConditionOperatorType.PreviousWeekdayToDate:
                case ConditionOperatorType.PreviousQuarterToDate:
                case ConditionOperatorType.InPersonTeam:
                    return 0;
                case ConditionOperatorType.Between:
                case ConditionOperatorType.NotBetween:
                    return 2;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Maps the nullable ValidFor flags to type names in a fixed order: boolean, datetime,
        /// number, string, time. A null flag counts as false. Decimal and Numeric both map to
        /// "number", and Guid and Text both map to "string", so each name appears at most once.
        /// ValidForDecimal, ValidForNumeric and ValidForText all true give ["number", "string"]. No
        /// true flag gives an empty array.
        /// </summary>
        public static string[] GetApplyToPropertyValueFromOperatorMetadata(ConditionOperatorMetadata operatorMetadata)
        {
            var applyTo = new List<string>();

            // The HasValue-then-Value checks give the same result as the "== true" form used for
            // the later flags.
            if (operatorMetadata.ValidForBoolean.HasValue)
            {
                if (operatorMetadata.ValidForBoolean.Value)
                {
                    applyTo.Add("boolean");
                }
            }

            if (operatorMetadata.ValidForDate.HasValue)
            {
                if (operatorMetadata.ValidForDate.Value)
                {
                    applyTo.Add("datetime");
                }
            }

            // The "||" means a single true flag adds "number", and a second true flag does not add
            // it twice.
            if (operatorMetadata.ValidForDecimal == true || operatorMetadata.ValidForNumeric == true)
            {
                applyTo.Add("number");
            }

            if (operatorMetadata.ValidForGuid == true || operatorMetadata.ValidForText == true)
            {
                applyTo.Add("string");
            }

            if (operatorMetadata.ValidForTime == true)
            {
                applyTo.Add("time");
            }

            return applyTo.ToArray();
        }

        /// <summary>
        /// Builds the fixed "Any Record" pseudo-field. Its Id is the AnyRecordFilter name, it is
        /// typed as a string with the ConditionBuilderInputs single-line input, and it offers only
        /// the blank checks, starting on IsNotBlank.
        /// </summary>
        public static ConditionBuilderField GetChildRecordConditionBuilderField()
        {
            ConditionBuilderField conditionBuilderField = new ConditionBuilderField();
            conditionBuilderField.Id = ConditionBuilderSpecialFilter.AnyRecordFilter.ToString();
            conditionBuilderField.Label = "Any Record";
            conditionBuilderField.Type = ConditionBuilderFieldType.String.ToString().ToLower();
            conditionBuilderField.ValueGetter = "CW.ConditionBuilderInputs.ValueGetter";
            conditionBuilderField.ValueSetter = "CW.ConditionBuilderInputs.ValueSetter";
            conditionBuilderField.Input = "CW.ConditionBuilderInputs.SingleLineInput";
            conditionBuilderField.Operators = new string[] { nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank) };
            conditionBuilderField.DefaultOperator = nameof(ConditionOperatorType.IsNotBlank);
            return conditionBuilderField;
        }

        /// <summary>
        /// Appends pseudo-fields to the list it is given, in place. ruleMode adds two fields in the
        /// "Page" group, form mode and the user's default team business unit, both using RuleInput
        /// functions. Each system setting then adds one field in the "Settings" group. With the
        /// defaults, false and null, the list is unchanged.
        /// </summary>
        public static void AddExtraRuleFilters(List<ConditionBuilderField> conditionBuilderFields, bool ruleMode = false, List<SystemSetting> systemSettings = null)
        {
            if (ruleMode)
            {
                conditionBuilderFields.Add(new ConditionBuilderField()
                {
                    Id = ConditionBuilderSpecialFilter.FormMode.ToString(),
                    Label = "Form Mode",
                    OptGroup = "Page",
                    Type = ConditionBuilderFieldType.String.ToString().ToLower(),
                    ValueGetter = "CW.RuleInput.FormModeValueGetter",
                    ValueSetter = "CW.RuleInput.FormModeValueSetter",
                    Operators = new string[] { nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual) },
                    Input = "CW.RuleInput.FormModeInput"
                });

                // This field behaves as a lookup over businessunit records with an entity filter.
                // Besides equality it offers In and NotIn, and it starts on IsEqual.
                conditionBuilderFields.Add(new ConditionBuilderField()
                {
                    Id = ConditionBuilderSpecialFilter.DefaultTeamBusinessUnit.ToString(),
                    Label = "User Default Team Business Unit",
                    OptGroup = "Page",
                    Type = ConditionBuilderFieldType.String.ToString().ToLower(),
                    Data = new ConditionBuilderRuleData()
                    {
                        BusinessObjectName = "businessunit",
                        FilterType = (int)ConditionBuilderFilterType.Entity
                    },
                    ValueGetter = "CW.RuleInput.LookupGetter",
                    ValueSetter = "CW.RuleInput.LookupSetter",
                    Values = null,
                    Operators = new string[] { nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual), nameof(ConditionOperatorType.In), nameof(ConditionOperatorType.NotIn) },
                    Input = "CW.RuleInput.LookupInput",
                    DefaultOperator = nameof(ConditionOperatorType.IsEqual)
                });
            }

            // Settings are added in the order given, after any page fields. A null list is skipped
            // and an empty one adds nothing.
            if (systemSettings != null)
            {
                foreach (SystemSetting systemSetting in systemSettings)
                {
                    // The field Id is the setting's DataId as text, so two settings with the same
                    // DataId give two fields with the same Id.
                    conditionBuilderFields.Add(new ConditionBuilderField()
                    {
                        Id = systemSetting.DataId.ToString(),
                        Label = systemSetting.Name,
                        OptGroup = "Settings",
                        Type = ConditionBuilderFieldType.String.ToString().ToLower(),
                        ValueGetter = "CW.RuleInput.SystemSettingValueGetter",
                        ValueSetter = "CW.RuleInput.SystemSettingValueSetter",
                        Operators = new string[] { nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual) },
                        Input = "CW.RuleInput.SystemSettingInput"
                    });
                }
            }
        }

        /// <summary>
        /// Builds a relationship label from the side of businessObjectId. When the relationship's
        /// field lives on that object, the label names the referenced object; otherwise it names
        /// the owning object in plural. For example, a field displayed as "Primary Contact" that
        /// points to an object displayed as "Contact" gives "Contact | Primary Contact".
        /// </summary>
        public static string GetLabelFromRelationShip(PublishedBusinessObjectRelationship relationship, Guid businessObjectId)
        {
            if (relationship.BusinessObjectId == businessObjectId)
            {
                return "{0} | {1}".FormatSelf(new[] { relationship.ReferenceBusinessObjectDisplayName, relationship.BusinessObjectFieldDisplayName });
            }
            else
            {
                return "{0} | {1}".FormatSelf(new[] { relationship.BusinessObjectPluralName, relationship.BusinessObjectFieldDisplayName });
            }
        }

        /// <summary>
        /// Turns a builder request into a stored user data view. Validate runs first, then an empty
        /// QueryName throws. Object initializers run in the order written, so ConvertToDataQuery,
        /// called for DataQueryXml, sets request.UserDefinedFilters before UserDefinedFiltersJson
        /// serializes it. Moving UserDefinedFiltersJson above DataQueryXml would store the filters
        /// as they were before the conversion.
        /// </summary>
        public static UserDataViewRecord ConvertToUserDataView(IPlatformManager DataProvider, ConditionBuilderQueryWrapper request)
        {
            request.Validate();

            ParameterHandler.ThrowIfEmpty(request.QueryName, "Name", "UserDataView");

            // ConditionBuilderXml keeps the builder's own rule tree next to the executable query.
            // ConvertDataViewToQueryWrapper prefers this tree when it reloads a published view.
            return new UserDataViewRecord
            {
                Id = request.UserDataViewId,
                FirstSortFieldId = request.FirstSortField,
                SecondSortFieldId = request.SecondSortField,
                FirstSortAscending = request.GetFirstSortAscending(),
                SecondSortAscending = request.GetSecondSortAscending(),
                BusinessObjectId = request.DataQuery.BusinessObjectId,
                Name = request.QueryName,
                Description = request.QueryDescription,
                IsAggregateQuery = request.IsAggregate,
                AllowUserDefinedValues = request.UserDefinedValues,
                DataQueryXml = ConvertToDataQuery(DataProvider, request).Serialize(),
                LayoutXml = ConvertToDataViewLayout(request.QueryColumns).Serialize(),
                ConditionBuilderXml = request.DataQuery != null ? request.DataQuery.Serialize() : string.Empty,
                UserDefinedFiltersJson = JsonSerializer.Serialize(request.UserDefinedFilters),
                TargetDashboardId = request.TargetDashboardId
            };
        }

        /// <summary>
        /// Builds the executable DataQuery for the request's root object. The table alias is the
        /// object name in upper case, the alias ToDataFilter uses for root conditions and joins.
        /// queryWrapper.DataQuery.BusinessObjectId must have a value. An aggregate request flags
        /// the query and names its aggregate column "Group_Total".
        /// </summary>
        public static DataQuery ConvertToDataQuery(IPlatformManager dataProvider, ConditionBuilderQueryWrapper queryWrapper)
        {
            var businessObject = dataProvider.MetadataManager.BusinessObjectManager.GetById(queryWrapper.DataQuery.BusinessObjectId.Value);
            DataQuery dataQuery = new DataQuery(businessObject.Name)
            {
                TableAlias = businessObject.Name.ToUpper()
            };

            if (queryWrapper.IsAggregate)
            {
                dataQuery.IsAggregateQuery = true;
                dataQuery.AggregateAlias = "Group_Total";
            }

            // Fields are loaded once for the root object. ParseRelationships loads each related
            // object's fields separately.
            var fields = dataProvider.MetadataManager.BusinessObjectFieldManager.GetByParentId(businessObject.DataId);

            // ToDataFilter writes the filters into dataQuery and returns the user-defined filters,
            // which replace queryWrapper.UserDefinedFilters. UserDefinedValues is passed as
            // addRuleId, so only requests with user-defined values produce rule ids and
            // UserDefinedFilter entries.
            queryWrapper.UserDefinedFilters = ToDataFilter(dataProvider, dataProvider.UserSetting, queryWrapper.DataQuery, businessObject, dataQuery, fields, queryWrapper.UserDefinedValues);

            return dataQuery;
        }

        /// <summary>
        /// Rebuilds the builder state for a published view. A stored ConditionBuilderXml is
        /// deserialized as it is. Only when that text is empty is the rule tree rebuilt from the
        /// view's DataQuery, which loses nothing the tree reader cannot see. Columns always come
        /// from the view's layout.
        /// </summary>
        internal static ConditionBuilderQueryWrapper ConvertDataViewToQueryWrapper(IPlatformManager dataProvider, PublishedDataView view)
        {
            ConditionBuilderQueryWrapper queryWrapper = new ConditionBuilderQueryWrapper(view);

            queryWrapper.DataQuery = view.ConditionBuilderXml.IsNotEmpty() ? view.ConditionBuilderXml.Deserialize<ConditionBuilderQuery>() : GetConditionBuilderQuery(dataProvider, view.BusinessObjectId, view.DataQuery);


            queryWrapper.QueryColumns = ConvertToConditionBuilderColumns(dataProvider.MetadataManager, view.BusinessObjectId, view.Layout);

            return queryWrapper;
        }

        /// <summary>
        /// For an unpublished DataView the rule tree is always rebuilt from its DataQuery, and no
        /// columns are set. BusinessObjectId must have a value.
        /// </summary>
        internal static ConditionBuilderQueryWrapper ConvertDataViewToQueryWrapper(IPlatformManager dataProvider, DataView dataView)
        {
            ConditionBuilderQueryWrapper queryWrapper = new ConditionBuilderQueryWrapper(dataView);

            queryWrapper.DataQuery = GetConditionBuilderQuery(dataProvider, dataView.BusinessObjectId.Value, dataView.DataQuery);

            return queryWrapper;
        }

        /// <summary>
        /// One entry per localized string, with Name as the label, sorted by label.
        /// </summary>
        public static List<ConditionBuilderQueryInfoWrapper> ToConditionBuilderQueryInfoWrapper(List<PublishedLocalizedString> localizedStrings)
        {
            List<ConditionBuilderQueryInfoWrapper> result = new List<ConditionBuilderQueryInfoWrapper>();
            localizedStrings.ForEach(x =>
            {
                result.Add(new ConditionBuilderQueryInfoWrapper()
                {
                    Id = x.Id,
                    Label = x.Name,
                });
            });

            return result.OrderBy(x => x.Label).ToList();
        }

        /// <summary>
        /// Keeps the input order. Group maps to "system", "user", or "shared" for any other group.
        /// </summary>
        public static List<ConditionBuilderQueryInfoWrapper> ToConditionBuilderQueryInfoWrapper(List<DataViewForOptionSet> views)
        {
            List<ConditionBuilderQueryInfoWrapper> result = new List<ConditionBuilderQueryInfoWrapper>();
            views.ForEach(x =>
            {
                result.Add(new ConditionBuilderQueryInfoWrapper()
                {
                    Id = x.Id,
                    Label = x.DisplayName,
                    Type = x.Group == DataViewGroup.System ? "system" : (x.Group == DataViewGroup.User ? "user" : "shared")
                });
            });

            return result;
        }

        /// <summary>
        /// One entry per form, in input order, with no Type set.
        /// </summary>
        public static List<ConditionBuilderQueryInfoWrapper> ToConditionBuilderQueryInfoWrapper(List<DataFormForOptionSet> forms)
        {
            List<ConditionBuilderQueryInfoWrapper> result = new List<ConditionBuilderQueryInfoWrapper>();
            forms.ForEach(x =>
            {
                result.Add(new ConditionBuilderQueryInfoWrapper()
                {
                    Id = x.Id,
                    Label = x.Label
                });
            });

            return result;
        }

        /// <summary>
        /// The icon path is "../", then AppSettings.ResourceFolder, then the icon, since {1} is the
        /// folder and {0} the icon: folder "res" and icon "a.png" give "../res/a.png". An empty
        /// icon gives null.
        /// </summary>
        public static List<ConditionBuilderBusinessObject> ConvertPublishedBusinessObjectIntoConditionBuilderBusinessObject(
            IEnumerable<BusinessObjectForAdvanceSearch> objects)
        {
            List<ConditionBuilderBusinessObject> result = new List<ConditionBuilderBusinessObject>();

            objects.ForEach(x =>
            {
                result.Add(new ConditionBuilderBusinessObject()
                {
                    Id = x.Id,
                    Name = x.Name,
                    PluralName = x.PluralName,
                    SingularName = x.SingularName,
                    IconName = x.Icon.IsNotEmpty() ? string.Format("../{1}/{0}", x.Icon, AppSettings.ResourceFolder) : null
                });
            });

            return result;
        }

        /// <summary>
        /// Same conversion as the overload above, for objects listed for website pages.
        /// </summary>
        public static List<ConditionBuilderBusinessObject> ConvertPublishedBusinessObjectIntoConditionBuilderBusinessObject(
           IEnumerable<BusinessObjectForWebsitePage> objects)
        {
            List<ConditionBuilderBusinessObject> result = new List<ConditionBuilderBusinessObject>();

            objects.ForEach(x =>
            {
                result.Add(new ConditionBuilderBusinessObject()
                {
                    Id = x.Id,
                    Name = x.Name,
                    PluralName = x.PluralName,
                    SingularName = x.SingularName,
                    IconName = x.Icon.IsNotEmpty() ? string.Format("../{1}/{0}", x.Icon, AppSettings.ResourceFolder) : null
                });
            });

            return result;
        }

        /// <summary>
        /// Describes each relationship from the side of businessObjectId. Parental is true when the
        /// relationship's field lives on that object. The target is then the referenced object;
        /// otherwise it is the owning object. The result lists non-parental entries first, because
        /// false sorts before true, then orders by label.
        /// </summary>
        public static List<ConditionBuilderRelationship> ToConditionBuilderRelationship(
            List<PublishedBusinessObjectRelationship> relationships, Guid businessObjectId)
        {
            List<ConditionBuilderRelationship> result = new List<ConditionBuilderRelationship>();
            relationships.ForEach(relationship =>
            {
                var conditionBuilderRelationShip = new ConditionBuilderRelationship()
                {
                    RelationshipId = relationship.Id.ToString(),
                    Parental = relationship.BusinessObjectId == businessObjectId,
                    Label = GetLabelFromRelationShip(relationship, businessObjectId),
                    RelationshipFieldId = relationship.BusinessObjectFieldId,
                    RelationshipFieldName = relationship.BusinessObjectFieldName
                };
                if (conditionBuilderRelationShip.Parental)
                {
                    conditionBuilderRelationShip.BusinessObjectId = relationship.ReferenceBusinessObjectId;
                    // The icon is formatted only when it is not empty, and is null otherwise.
                    conditionBuilderRelationShip.IconName = relationship.ReferenceBusinessObjectIcon.IsNotEmpty() ? string.Format("../{1}/{0}", relationship.ReferenceBusinessObjectIcon.GetValueOrDefault("imgs_default.png"), AppSettings.ResourceFolder) : null;
                }
                else
                {
                    conditionBuilderRelationShip.BusinessObjectId = relationship.BusinessObjectId;
                    conditionBuilderRelationShip.IconName = relationship.BusinessObjectIcon.IsNotEmpty() ? string.Format("../{1}/{0}", relationship.BusinessObjectIcon.GetValueOrDefault("imgs_default.png"), AppSettings.ResourceFolder) : null;
                }

                result.Add(conditionBuilderRelationShip);
            });

            // Sorting happens after every entry is built, so the input order has no effect on the
            // result.
            return result.OrderBy(x => x.Parental).ThenBy(x => x.Label).ToList();
        }

        /// <summary>
        /// One client operator per metadata entry, sorted by label. Type is the name from
        /// GetOperatorName, and AddConditionToDataFilter parses that same name back when a rule is
        /// converted.
        /// </summary>
        public static List<ConditionBuilderOperator> ConvertToConditionBuilderOperator(
            List<ConditionOperatorMetadata> operators)
        {
            List<ConditionBuilderOperator> result = new List<ConditionBuilderOperator>();

            operators.ForEach(x =>
            {
                result.Add(new ConditionBuilderOperator()
                {
                    Label = x.Operator,
                    Type = GetOperatorName(x.OperatorType),
                    NbInputs = GetNbInputsPropertyValueFromOperatorType(x.OperatorType),
                    Multiple = GetMultiplePropertyValueFromOperatorType(x.OperatorType),
                    ApplyTo = GetApplyToPropertyValueFromOperatorMetadata(x)
                });
            });

            return result.OrderBy(x => x.Label).ToList();
        }

        /// <summary>
        /// Builds one client field per published field. mode decides the group, type, validation,
        /// data and input functions, while operatorMode decides the operator list, so a caller can
        /// pair one mode's inputs with another mode's operators.
        /// </summary>
        public static List<ConditionBuilderField> ConvertToConditionBuilderFields(
            List<PublishedBusinessObjectField> fields, string businessObjectName, ConditionBuilderMode mode, ConditionBuilderMode operatorMode)
        {
            List<ConditionBuilderField> result = new List<ConditionBuilderField>();

            fields.ForEach(publishedField =>
            {
                // The Id is the field's DataId, or its Name when DataId is Guid.Empty. For the
                // operator list a primary key is matched by the name of its own object, so the key
                // of systemuser gets CurrentUser and NotCurrentUser; other fields are matched by
                // the object they reference. Data gets the referenced object's name only when the
                // stored type is PrimaryKey, and businessObjectName otherwise.
                result.Add(new ConditionBuilderField()
                {
                    OptGroup = mode == ConditionBuilderMode.AdvancedSearch || mode == ConditionBuilderMode.DataViewCondition ? "Fields" : "",
                    Id = publishedField.Field.DataId != Guid.Empty ? publishedField.Field.DataId.ToString() : publishedField.Field.Name,
                    Label = publishedField.Label,
                    Type = GetTypePropertyValueFromFieldType(publishedField.Field.BusinessObjectFieldType, mode),
                    Validation = GetValidationPropertyValueFromFieldType(publishedField.Field, mode),
                    Data = GetDataPropertyValueFromBusinessObjectAndField(publishedField.Field,
                        publishedField.Field.BusinessObjectFieldType == BusinessObjectFieldType.PrimaryKey
                            ? publishedField.ReferenceBusinessObjectName
                            : businessObjectName),
                    Values = null,
                    ValueGetter = GetValueGetterPropertyValueFromFieldType(publishedField.Field, mode),
                    ValueSetter = GetValueSetterPropertyValueFromFieldType(publishedField.Field, mode),
                    Input = GetInputPropertyValueFromFieldTypeAndCondition(publishedField.Field, mode),
                    Operators = GetOperatorsPropertyFromField(publishedField.Field,
                        publishedField.Field.IsPrimaryKey == true
                            ? businessObjectName
                            : publishedField.ReferenceBusinessObjectName, operatorMode),

                    DefaultOperator =
                        GetDefaultOperatorPropertyValueFromFieldTypeAndCondition(
                            publishedField.Field.BusinessObjectFieldType)
                });
            });

            return result;
        }

        /// <summary>
        /// Builds one "Related Records" field per relationship, sorted by owning object plural
        /// name, then field display name. Its Id is the relationship id, which
        /// ParseLinkedRecordFilter reads back as a GUID when IsAny or IsAnyFromRelatedRecord is
        /// chosen. No input, getter or setter is set, and GetNbInputsPropertyValueFromOperatorType
        /// gives both operators 0 inputs.
        /// </summary>
        public static List<ConditionBuilderField> ConvertToConditionBuilderFields(
            List<PublishedBusinessObjectRelationship> relationships)
        {
            var result = new List<ConditionBuilderField>();

            relationships.OrderBy(x => x.BusinessObjectPluralName).ThenBy(x => x.BusinessObjectFieldDisplayName)
                .ForEach(x =>
                {
                    result.Add(new ConditionBuilderField()
                    {
                        OptGroup = "Related Records",
                        Id = x.Id.ToString(),
                        Label = "{0} | {1}".FormatSelf(new[] { x.BusinessObjectPluralName, x.BusinessObjectFieldDisplayName }),
                        Type = ConditionBuilderFieldType.String.ToString().ToLower(),
                        Validation = null,
                        Data = null,
                        Values = null,
                        ValueGetter = null,
                        ValueSetter = null,
                        Input = null,
                        Operators = new string[] { nameof(ConditionOperatorType.IsAny), nameof(ConditionOperatorType.IsAnyFromRelatedRecord) },
                        DefaultOperator = nameof(ConditionOperatorType.IsAny),
                    });
                });

            return result;
        }

        /// <summary>
        /// Converts builder columns into a data view layout. Null or empty input returns a layout
        /// whose Columns is never assigned. Every column's Id must have a value.
        /// </summary>
        public static DataViewLayout ConvertToDataViewLayout(ConditionBuilderQueryColumn[] queryColumns)
        {
            DataViewLayout result = new DataViewLayout();
            if (queryColumns == null || queryColumns.Any() == false)
            {
                return result;
            }
            // One resolver is shared by all calculated columns in the call.
            var expressionResolver = new ExpressionResolver();
            result.Columns = new List<DataViewColumn>();
            queryColumns.ForEach(x =>
            {
                DataViewColumn layoutColumn = new DataViewColumn();
                layoutColumn.Width = x.Width;
                layoutColumn.FieldId = x.Id.Value;
                layoutColumn.Name = x.FieldName;
                layoutColumn.HeaderText = x.HeaderText;
                layoutColumn.AggregateType = x.AggregateType;
                layoutColumn.ColumnName = x.ColumnName;

                // A calculated column needs a non-empty expression, or ThrowIfEmpty throws. The
                // expression is then parsed, and the parse result is not kept.
                if (x.IsCalculated == true)
                {
                    layoutColumn.IsCalculated = true;
                    layoutColumn.Expression = x.Expression;
                    ParameterHandler.ThrowIfEmpty(x.Expression, "Expression", "UserDataView");
                    expressionResolver.ParseExpression(x.Expression);
                }

                // The relationship is kept only when both ParentId and RelationshipId are set and
                // not Guid.Empty. ConvertToConditionBuilderColumns later reads a column with a
                // RelationshipId as a related-field column.
                if (x.ParentId.HasValue && x.RelationshipId.HasValue
                    && x.ParentId != Guid.Empty && x.RelationshipId != Guid.Empty)
                {
                    layoutColumn.RelationshipId = x.RelationshipId;
                }
                result.Columns.Add(layoutColumn);
            });

            return result;
        }

        /// <summary>
        /// Question-type counterpart of GetValidationPropertyValueFromFieldType. Date, time and
        /// number questions get the same callbacks as the matching field types, and all other
        /// questions get null.
        /// </summary>
        public static object GetValidationPropertyValueFromQuestionType(QuestionType type)
        {
            switch (type)
            {
                case QuestionType.DateQuestion:
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.HybridDateValidator"));
                case QuestionType.Time:
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.TimeValidator"));
                case QuestionType.NumericQuestion:
                case QuestionType.DecimalQuestion:
                    return new JObject(new JProperty("callback", "CW.ConditionBuilderInputs.NumberRangeValidator"));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Choice questions use the ConditionBuilderInputs lookup getter and a lookup question uses
        /// the DocRuleInput one. Every other type, including those in ExcludedQuestionTypes, gets
        /// the DocRuleInput value getter.
        /// </summary>
        public static string GetValueGetter(QuestionType type)
        {
            switch (type)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.PickListQuestion:
                    return "CW.ConditionBuilderInputs.LookupGetter";
                case QuestionType.LookupQuestion:
                    return "CW.DocRuleInput.LookupGetter";
                default:
                    {
                        return "CW.DocRuleInput.ValueGetter";
                    }
            }
        }

        /// <summary>
        /// Mirrors GetValueGetter case for case, with setter names.
        /// </summary>
        public static string GetValueSetter(QuestionType type)
        {
            switch (type)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.PickListQuestion:
                    return "CW.ConditionBuilderInputs.LookupSetter";
                case QuestionType.LookupQuestion:
                    return "CW.DocRuleInput.LookupSetter";
                default:
                    {
                        return "CW.DocRuleInput.ValueSetter";
                    }
            }
        }

        /// <summary>
        /// Paragraph and lookup questions start on IsNotBlank, choice questions start on In, and
        /// all other questions start on IsEqual.
        /// </summary>
        public static string GetDefaultOperators(QuestionType type)
        {
            switch (type)
            {
                case QuestionType.ParagraphQuestion:
                case QuestionType.LookupQuestion:
                    return nameof(ConditionOperatorType.IsNotBlank);
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.PickListQuestion:
                    return nameof(ConditionOperatorType.In);
                default:
                    return nameof(ConditionOperatorType.IsEqual);
            }
        }

        /// <summary>
        /// Question types without a case get null, so no input control.
        /// </summary>
        public static string GetInput(QuestionType type)
        {
            switch (type)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.PickListQuestion:
                    return "CW.ConditionBuilderInputs.LookupInput";
                case QuestionType.LookupQuestion:
                    return "CW.DocRuleInput.LookupInput";
                case QuestionType.ParagraphQuestion:
                    return "CW.DocRuleInput.MultilineInput";
                case QuestionType.DateQuestion:
                    return "CW.DocRuleInput.DateInput";
                case QuestionType.DecimalQuestion:
                    return "CW.DocRuleInput.DecimalInput";
                case QuestionType.SingleLineQuestion:
                    return "CW.DocRuleInput.SingleLineInput";
                case QuestionType.NumericQuestion:
                    return "CW.DocRuleInput.NumericInput";
                case QuestionType.TrueFalseQuestion:
                    return "CW.DocRuleInput.BooleanInput";
                case QuestionType.Time:
                    return "CW.DocRuleInput.TimeInput";
                default:
                    return null;
            }
        }

        /// <summary>
        /// TrueFalseQuestion returns straight from the switch, and the default returns an empty
        /// array. The other cases leave through break and the return below, with the same effect. A
        /// Time question gets equality and blank checks only, while DateQuestion also gets the four
        /// ordering comparisons.
        /// </summary>
        public static string[] GetOperators(QuestionType type)
        {
            string[] operators = null;

            switch (type)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.PickListQuestion:
                    operators = new string[] { nameof(ConditionOperatorType.In), nameof(ConditionOperatorType.NotIn), nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank) };
                    break;
                case QuestionType.LookupQuestion:
                    operators = new string[] { nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank) };
                    break;
                case QuestionType.ParagraphQuestion:
                case QuestionType.SingleLineQuestion:
                    operators = new string[] { nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank), nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual) };
                    break;
                case QuestionType.TrueFalseQuestion:
                    return new string[] { nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank), nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual) };
                case QuestionType.DateQuestion:
                    operators = new string[] { nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank), nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual), nameof(ConditionOperatorType.GreaterThan), nameof(ConditionOperatorType.GreaterThanOrEqual), nameof(ConditionOperatorType.LessThan), nameof(ConditionOperatorType.LessThanOrEqual) };
                    break;
                case QuestionType.NumericQuestion:
                case QuestionType.DecimalQuestion:
                    operators = new string[] { nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual), nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank), nameof(ConditionOperatorType.Between), nameof(ConditionOperatorType.NotBetween), nameof(ConditionOperatorType.GreaterThanOrEqual), nameof(ConditionOperatorType.GreaterThan), nameof(ConditionOperatorType.LessThanOrEqual), nameof(ConditionOperatorType.LessThan) };
                    break;
                case QuestionType.Time:
                    operators = new string[] { nameof(ConditionOperatorType.IsEqual), nameof(ConditionOperatorType.IsNotEqual), nameof(ConditionOperatorType.IsNotBlank), nameof(ConditionOperatorType.IsBlank) };
                    break;
                default:
                    return new string[] { };
            }
            return operators;
        }

        /// <summary>
        /// Builds the rule data for a question. FilterType, DataType and BusinessObjectId always
        /// come from the arguments, and the rest depends on the type. MultipleChoice, CheckList and
        /// PickList questions need parentBusinessObjectId; a null there makes Value throw
        /// InvalidOperationException.
        /// </summary>
        public static ConditionBuilderRuleData GetRuleData(QuestionType questionType, ConditionBuilderFilterType filterType,
            Guid? parentBusinessObjectId = null, string parentBusinessObjectName = null, Guid? businessObjectId = null)
        {
            var ruleData = new ConditionBuilderRuleData()
            {
                FilterType = (int)filterType,
                DataType = (int)GetQuestionDataType(questionType),
                BusinessObjectId = businessObjectId
            };

            switch (questionType)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                    ruleData.BusinessObjectName = "multioptionanswer";
                    ruleData.ParentBusinessObjectField = MultiOptionAnswerRecord.Fields.QuestionCatalogueId;
                    ruleData.ParentBusinessObjectId = parentBusinessObjectId.Value.ToString();
                    break;
                case QuestionType.DateQuestion:
                    ruleData.IsDateTime = true;
                    break;
                case QuestionType.LookupQuestion:
                    ruleData.BusinessObjectName = parentBusinessObjectName;
                    break;
                case QuestionType.PickListQuestion:
                    // With an entity filter the parent id is stored as an option set id. Otherwise
                    // the choices are documentpicklistvalue records filtered by that parent id.
                    if (filterType == ConditionBuilderFilterType.Entity)
                    {
                        ruleData.OptionSetId = parentBusinessObjectId.Value.ToString();
                    }
                    else
                    {
                        ruleData.BusinessObjectName = "documentpicklistvalue";
                        ruleData.ParentBusinessObjectField = DocumentPickListValueRecord.Fields.DocumentPickListId;
                        ruleData.ParentBusinessObjectId = parentBusinessObjectId.Value.ToString();
                    }
                    break;
            }

            return ruleData;
        }

        /// <summary>
        /// Maps a question type to the data type of its value. Choice and lookup questions give
        /// Value, and a Time question is compared as a String. Types without a case give None.
        /// </summary>
        public static ConditionDataType GetQuestionDataType(QuestionType questionType)
        {
            switch (questionType)
            {
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.CheckListQuestion:
                case QuestionType.LookupQuestion:
                case QuestionType.PickListQuestion:
                    return ConditionDataType.Value;
                case QuestionType.DateQuestion:
                    return ConditionDataType.DateTime;
                case QuestionType.DecimalQuestion:
                    return ConditionDataType.Float;
                case QuestionType.NumericQuestion:
                    return ConditionDataType.Integer;
                case QuestionType.ParagraphQuestion:
                case QuestionType.SingleLineQuestion:
                    return ConditionDataType.String;
                case QuestionType.TrueFalseQuestion:
                    return ConditionDataType.Boolean;
                case QuestionType.Time:
                    return ConditionDataType.String;
                default:
                    return ConditionDataType.None;
            }
        }

        /// <summary>
        /// Same mapping for placeholder types; types without a case give None.
        /// </summary>
        public static ConditionDataType GetPlaceholderDataType(PlaceholderType placeholderType)
        {
            switch (placeholderType)
            {
                case PlaceholderType.Boolean:
                    return ConditionDataType.Boolean;
                case PlaceholderType.Date:
                    return ConditionDataType.DateTime;
                case PlaceholderType.Decimal:
                    return ConditionDataType.Float;
                case PlaceholderType.Numeric:
                    return ConditionDataType.Integer;
                case PlaceholderType.Text:
                    return ConditionDataType.String;
                default:
                    return ConditionDataType.None;
            }
        }

        /// <summary>
        /// Rebuilds a builder query from a stored DataQuery: root object id, name and icon, the
        /// rule tree from conditions on the root alias, and one entry per relationship join. A null
        /// dataQuery gives null Rules and no related objects.
        /// </summary>
        private static ConditionBuilderQuery GetConditionBuilderQuery(IPlatformManager dataProvider, Guid businessObjectId,
            DataQuery dataQuery)
        {
            ConditionBuilderQuery query = new ConditionBuilderQuery();
            PublishedBusinessObject publishedParentObject = dataProvider.MetadataManager.BusinessObjectManager.GetPublished(businessObjectId, true, false, false);
            BusinessObject parentObject = publishedParentObject.BusinessObject;
            query.BusinessObjectId = parentObject.DataId;
            query.DisplayName = publishedParentObject.SingularName;
            query.BusinessObjectIcon = parentObject.Icon.IsNotEmpty() ? string.Format("../{1}/{0}", parentObject.Icon, AppSettings.ResourceFolder) : null;
            if (dataQuery == null)
            {
                query.Rules = null;
            }
            else
            {
                var userSetting = dataProvider.UserSetting;
                // The root alias is the object name in upper case, the same alias
                // ConvertToDataQuery sets, so only conditions written for the root table become
                // root rules. Conditions on joined tables are read per relationship.
                query.Rules = ToConditionBuilderRule(dataProvider.MetadataManager, userSetting, parentObject, parentObject.Name.ToUpper(), dataQuery.Filter, null);

                // RelatedBusinessObjects is set only when the query has relationships, and
                // otherwise keeps the ConditionBuilderQuery default.
                if (dataQuery.Relationships.Any())
                {
                    List<ConditionBuilderQuery> relatedQuery = new List<ConditionBuilderQuery>();
                    relatedQuery.AddRange(
                        ConvertRelationshipIntoConditionBuilderQuery(
                            dataProvider.MetadataManager,
                            parentObject, parentObject.Name.ToUpper(), dataQuery, userSetting));
                    query.RelatedBusinessObjects = relatedQuery.ToArray();
                }
            }
            return query;
        }

        /// <summary>
        /// Writes the builder rules into dataQuery and collects user-defined filters. Null Rules
        /// returns an empty list and leaves the query untouched. The root group's condition text is
        /// parsed ignoring case, so "and" and "AND" give the same LogicalOperator.
        /// </summary>
        private static List<UserDefinedFilter> ToDataFilter(IPlatformManager dataProvider, IUserSetting userSetting, ConditionBuilderQuery conditionBuilderQuery, BusinessObject businessObject, DataQuery dataQuery,
            List<BusinessObjectField> fields, bool addRuleId)
        {
            List<UserDefinedFilter> userDefinedFilters = new List<UserDefinedFilter>();
            if (conditionBuilderQuery.Rules == null)
            {
                return userDefinedFilters;
            }

            // A root with no rules adds no group, but its related objects are still joined and
            // filtered below.
            if (conditionBuilderQuery.Rules.Rules.Any())
            {
                DataFilter dataFilter = new DataFilter((LogicalOperator)Enum.Parse(typeof(LogicalOperator), conditionBuilderQuery.Rules.Condition, true));

                AddConditionRulesToFilter(userSetting, dataFilter, conditionBuilderQuery.Rules.Rules, businessObject.Name.ToUpper(), fields, dataQuery, dataProvider.MetadataManager, addRuleId, userDefinedFilters);

                // Without related objects the root group becomes the whole filter. With them it is
                // added inside the existing dataQuery.Filter, where ParseRelationships then adds
                // the related objects' groups.
                if (conditionBuilderQuery.RelatedBusinessObjects.Length == 0)
                {
                    dataQuery.Filter = dataFilter;
                }
                else
                {
                    dataQuery.Filter.Filters.Add(dataFilter);
                }
            }
            if (conditionBuilderQuery.RelatedBusinessObjects.Length == 0)
            {
                return userDefinedFilters;
            }

            // The root alias is the left table for the first level of joins, and dataQuery.Filter
            // is the root that receives every related group.
            ParseRelationships(dataProvider.MetadataManager, userSetting, conditionBuilderQuery.RelatedBusinessObjects, businessObject, businessObject.Name.ToUpper(), dataQuery, dataQuery.Filter, addRuleId, userDefinedFilters);
            return userDefinedFilters;
        }

        /// <summary>
        /// Walks the related-object tree depth first. For each object it adds an inner join from
        /// leftTableAlias and recurses before adding its own rules, so deeper objects' groups reach
        /// rootDataFilter before their parent's group. Every group goes into rootDataFilter itself,
        /// not under its parent's group.
        /// </summary>
        private static void ParseRelationships(IBusinessMetadataManager dataProvider, IUserSetting userSetting, ConditionBuilderQuery[] relationshipFilters, BusinessObject businessObject,
            string leftTableAlias, DataQuery dataQuery, DataFilter rootDataFilter, bool addRuleId, List<UserDefinedFilter> userDefinedFilters)
        {
            foreach (var conditionBuilderQuery in relationshipFilters)
            {
                // A filter group is built for each related object that has a rule set. It is
                // attached to the root filter only when that object has rules of its own.
                DataFilter dataFilter = conditionBuilderQuery.Rules == null ? null : new DataFilter((LogicalOperator)Enum.Parse(typeof(LogicalOperator), conditionBuilderQuery.Rules.Condition, true));
                // BusinessObjectId and RelationshipId must both be set; Value and ToGuid().Value
                // are read without a check.
                BusinessObject rightBusinessObject = dataProvider.BusinessObjectManager.GetById(conditionBuilderQuery.BusinessObjectId.Value);
                var relationship = dataProvider.BusinessObjectRelationshipManager.GetPublished(conditionBuilderQuery.RelationshipId.ToGuid().Value);

                // The alias joins the owning object, field and referenced object names in upper
                // case with "_": "contact", "accountid" and "account" give
                // "CONTACT_ACCOUNTID_ACCOUNT". One relationship reached twice gets the same alias.
                string rightTableAlias = relationship.BusinessObjectName.ToUpper() + "_" + relationship.BusinessObjectFieldName.ToUpper() + "_" + relationship.ReferenceBusinessObjectName.ToUpper();

                // In a parental link the left table holds the relationship field, which joins to
                // the right object's primary key. Otherwise the right table holds the field, which
                // joins to the referenced primary key on the left.
                if (conditionBuilderQuery.Parental)
                {
                    dataQuery.AddRelatedTableRelationship(rightBusinessObject.Name, rightBusinessObject.PrimaryKeyFieldName, leftTableAlias, conditionBuilderQuery.RelationshipFieldName,
                        JoinOperator.InnerJoin, rightTableAlias);

                    ParseRelationships(dataProvider, userSetting, conditionBuilderQuery.RelatedBusinessObjects, rightBusinessObject, rightTableAlias, dataQuery, rootDataFilter, addRuleId, userDefinedFilters);
                }
                else
                {
                    dataQuery.AddRelatedTableRelationship(rightBusinessObject.Name, conditionBuilderQuery.RelationshipFieldName, leftTableAlias,
                        relationship.ReferenceBusinessObjectPrimaryKeyName, JoinOperator.InnerJoin, rightTableAlias, true);

                    ParseRelationships(dataProvider, userSetting, conditionBuilderQuery.RelatedBusinessObjects, businessObject, rightTableAlias, dataQuery, rootDataFilter, addRuleId, userDefinedFilters);
                }

                // Rules with an Id become conditions on the right alias, and rules without one
                // become nested groups. The group is added only when the object has at least one
                // rule, so an empty rule set joins the table without filtering it.
                if (conditionBuilderQuery.Rules != null && conditionBuilderQuery.Rules.Rules != null && conditionBuilderQuery.Rules.Rules.Any())
                {
                    // Fields are loaded per related object, and rule field ids are looked up in
                    // this list rather than the root's.
                    var rightFields = dataProvider.BusinessObjectFieldManager.GetByParentId(rightBusinessObject.DataId);
                    foreach (var rule in conditionBuilderQuery.Rules.Rules)
                    {
                        if (rule.Id.IsNotEmpty())
                        {
                            AddConditionToDataFilter(userSetting, dataFilter, rule, rightTableAlias, rightFields, dataProvider, addRuleId, userDefinedFilters, dataQuery);
                        }
                        else
                        {
                            DataFilter filter = new DataFilter((LogicalOperator)Enum.Parse(typeof(LogicalOperator), rule.Condition, true));
                            AddConditionRulesToFilter(userSetting, filter, rule.Rules, rightTableAlias, rightFields, dataQuery, dataProvider, addRuleId, userDefinedFilters);
                            dataFilter.Filters.Add(filter);
                        }
                    }
                    rootDataFilter.Filters.Add(dataFilter);
                }
            }
        }

        /// <summary>
        /// Recursive helper for nested groups. A rule with an Id becomes a condition; one without
        /// becomes a sub-group combined with its own Condition and filled from its child rules.
        /// Null rules add nothing, so an empty sub-group is still attached to its parent.
        /// </summary>
        private static void AddConditionRulesToFilter(IUserSetting userSetting, DataFilter dataFilter, ConditionBuilderRule[] rules, string tableAlias,
            List<BusinessObjectField> fields, DataQuery dataQuery, IBusinessMetadataManager dataProvider, bool addRuleId, List<UserDefinedFilter> userDefinedFilters)
        {
            if (rules == null)
            {
                return;
            }
            foreach (var rule in rules)
            {
                if (rule.Id.IsNotEmpty())
                {
                    AddConditionToDataFilter(userSetting, dataFilter, rule, tableAlias, fields, dataProvider, addRuleId, userDefinedFilters, dataQuery);
                }
                else
                {
                    var filter = new DataFilter((LogicalOperator)Enum.Parse(typeof(LogicalOperator), rule.Condition, true));
                    AddConditionRulesToFilter(userSetting, filter, rule.Rules, tableAlias, fields, dataQuery, dataProvider, addRuleId, userDefinedFilters);
                    dataFilter.Filters.Add(filter);
                }
            }
        }

        /// <summary>
        /// Turns one leaf rule into a condition. The operator name is parsed case-sensitively, so
        /// it must be the exact member name the builder received from GetOperatorName; an unknown
        /// name throws from Enum.Parse.
        /// </summary>
        private static void AddConditionToDataFilter(IUserSetting userSetting, DataFilter dataFilter, ConditionBuilderRule conditionBuilderRule, string tableAlias, List<BusinessObjectField> fields, IBusinessMetadataManager dataProvider,
            bool addRuleId, List<UserDefinedFilter> userDefinedFilters, DataQuery dataQuery)
        {
            var condOperator = (ConditionOperatorType)Enum.Parse(typeof(ConditionOperatorType), conditionBuilderRule.Operator);
            // For these two operators the rule's Field is a relationship id rather than a field
            // id. No field lookup and no user-defined filter follow.
            if (condOperator == ConditionOperatorType.IsAnyFromRelatedRecord || condOperator == ConditionOperatorType.IsAny)
            {
                ParseLinkedRecordFilter(condOperator, dataFilter, conditionBuilderRule, tableAlias, dataProvider);
                return;
            }

            // The rule field must be a GUID. A field that is missing from the object's field list
            // throws TorroVoException.
            var field = fields.Find(x => x.DataId == conditionBuilderRule.Field.ToGuid().Value)
                ?? throw new TorroVoException($"Field {conditionBuilderRule.Field} not found");

            Guid? filterId = null;
            Condition condition;
            // A user-defined rule gets a fresh GUID, written back onto the rule as RuleId, so the
            // caller's rule object changes. Otherwise filterId stays null and no user-defined
            // filter is recorded below.
            if (addRuleId && conditionBuilderRule?.Data?.UserDefined == true)
            {
                filterId = Guid.NewGuid();
                conditionBuilderRule.RuleId = filterId.ToString();
            }

            // A field comparison compares against ComparisonField on dataQuery.TableAlias, the
            // root table, even when the rule belongs to a joined table.
            if (conditionBuilderRule?.Data?.CompareField == true && !string.IsNullOrEmpty(conditionBuilderRule?.Data?.ComparisonField))
            {
                condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator, dataQuery.TableAlias, conditionBuilderRule.Data.ComparisonField);
            }
            else
            {
                // Values are handled in this order: a difference against DiffField, using the
                // first value; lookup values, always as an array even for one value; several plain
                // values as an array; a single empty value as no value; a single value converted
                // to the field's type. No values gives a condition without a value.
                if (conditionBuilderRule.Value != null && conditionBuilderRule.Value.Length > 0)
                {
                    if (conditionBuilderRule?.Data?.IsValueDiff == true)
                    {
                        condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator, dataQuery.TableAlias, conditionBuilderRule.Data.DiffField, GetValueByFieldTypeAndOperator(userSetting, conditionBuilderRule.Value, field.BusinessObjectFieldType, condOperator));
                    }
                    else if (conditionBuilderRule.Value[0].IsLookup)
                    {
                        condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator, SetMultipleValueGivenFieldType(userSetting, conditionBuilderRule.Value, field.BusinessObjectFieldType));
                    }
                    else if (conditionBuilderRule.Value.Length > 1)
                    {
                        condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator, SetMultipleValueGivenFieldType(userSetting, conditionBuilderRule.Value, field.BusinessObjectFieldType));
                    }
                    else
                    {
                        if (conditionBuilderRule.Value[0].Value.IsEmpty())
                        {
                            condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator);
                        }
                        else
                        {
                            condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator, GetValueByFieldTypeAndOperator(userSetting, conditionBuilderRule.Value, field.BusinessObjectFieldType, condOperator));
                        }
                    }
                }
                else
                {
                    // A null or empty Value array gives a condition with only field and operator,
                    // as blank checks need.
                    condition = dataFilter.AddCondition(tableAlias, field.Name, condOperator);
                }
            }

            // A user-defined filter is recorded only for a rule that got its id in this call and
            // has at least one value. Values and labels are joined with "~": values "1" and "2"
            // labelled "A" and "B" give "1~2" and "A~B". The filter refers to the field by Id,
            // while the lookup above matched on DataId.
            if (addRuleId && conditionBuilderRule.RuleId.IsNotEmpty() && filterId != null
                && conditionBuilderRule.Value?.Any() == true)
            {
                condition.RuleId = conditionBuilderRule.RuleId;
                userDefinedFilters.Add(new UserDefinedFilter()
                {
                    BusinessObjectFieldId = field.Id.Value,
                    Id = filterId.Value,
                    Label = string.IsNullOrEmpty(conditionBuilderRule.Data.Label) ? null : conditionBuilderRule.Data.Label,
                    OperatorType = condOperator,
                    FilterValue = string.Join("~", conditionBuilderRule.Value.Select(x => x.Value)),
                    FilterText = string.Join("~", conditionBuilderRule.Value.Select(x => x.Label))
                });
            }
        }

        /// <summary>
        /// Builds an IsAny or IsAnyFromRelatedRecord condition. When the rule's Field does not
        /// parse as a relationship id, nothing is added. The condition is on the referenced primary
        /// key in referenceTableAlias, and its value names the owning object and field in brackets,
        /// for example "[contact]|[accountid]".
        /// </summary>
        private static void ParseLinkedRecordFilter(ConditionOperatorType conditionOperator, DataFilter dataFilter, ConditionBuilderRule conditionBuilderRule, string referenceTableAlias,
            IBusinessMetadataManager dataProvider)
        {
            var relationshipId = conditionBuilderRule.Field.ToGuid();
            if (relationshipId.HasValue == false)
            {
                return;
            }
            var relationship = dataProvider.BusinessObjectRelationshipManager.GetPublished(relationshipId.Value);
            dataFilter.AddCondition(referenceTableAlias, relationship.ReferenceBusinessObjectPrimaryKeyName, conditionOperator, "[" + relationship.BusinessObjectName + "]|[" + relationship.BusinessObjectFieldName + "]");
        }

        /// <summary>
        /// Rebuilds builder columns from a stored layout and skips columns whose field is no longer
        /// found. Calculated columns are typed as SingleLineText. Columns with a RelationshipId and
        /// a field id are read from the related object's fields. Others are matched by name,
        /// ignoring case, against the published fields of parentBusinessObjectId.
        /// </summary>
        public static ConditionBuilderQueryColumn[] ConvertToConditionBuilderColumns(IBusinessMetadataManager metadataManager, Guid parentBusinessObjectId, DataViewLayout layout)
        {
            var result = new List<ConditionBuilderQueryColumn>();

            if (layout == null || layout.Columns == null || layout.Columns.Any() == false)
            {
                return result.ToArray();
            }

            // Published fields are loaded once per call, even when every column is calculated or
            // related.
            var publishedFields = metadataManager.BusinessObjectFieldManager.GetPublishedList(parentBusinessObjectId, false);

            // Caches relationships by id for this call, so a relationship used by several columns
            // is fetched once.
            Dictionary<Guid, BusinessObjectRelationship> relationships = new Dictionary<Guid, BusinessObjectRelationship>();
            foreach (var dataviewColumn in layout.Columns)
            {
                ConditionBuilderQueryColumn column = new ConditionBuilderQueryColumn() { Width = dataviewColumn.Width };

                if (dataviewColumn.IsCalculated == true)
                {
                    column.Id = dataviewColumn.FieldId;
                    column.Label = dataviewColumn.HeaderText;
                    column.FieldType = (int)BusinessObjectFieldType.SingleLineText;
                    column.Expression = dataviewColumn.Expression;
                    column.IsCalculated = true;
                }
                else if (dataviewColumn.RelationshipId.HasValue && dataviewColumn.FieldId != Guid.Empty)
                {
                    var linkedField = metadataManager.BusinessObjectRelationshipManager.RetrieveParentFields(parentBusinessObjectId, dataviewColumn.RelationshipId, dataviewColumn.FieldId).FirstOrDefault(x => x.FieldId == dataviewColumn.FieldId);
                    // A related column whose field is not among the relationship's parent fields
                    // is dropped from the result.
                    if (linkedField == null)
                    {
                        continue;
                    }
                    column.Id = linkedField.FieldId;
                    column.Label = linkedField.DisplayLabel;
                    column.FieldName = linkedField.FieldName;
                    column.RelationshipId = dataviewColumn.RelationshipId.Value;
                    column.IsSearchable = linkedField.IsSearchable;
                    column.FieldType = (int)linkedField.FieldType;

                    if (!relationships.TryGetValue(dataviewColumn.RelationshipId.Value, out var relationship))
                    {
                        relationship = metadataManager.BusinessObjectRelationshipManager.GetById(dataviewColumn.RelationshipId.Value);
                        relationships.Add(dataviewColumn.RelationshipId.Value, relationship);
                    }
                    // ParentId is the referenced object, the value ConvertToDataViewLayout checks
                    // before it keeps the RelationshipId.
                    column.ParentId = relationship.ReferenceBusinessObjectId;
                }
                else
                {
                    // Name matching uses ToLower on both sides, and the first match wins.
                    var publishedBusinessObjectField = publishedFields.FirstOrDefault(x =>
                        x.Field.Name.ToLower() == dataviewColumn.Name.ToLower());
                    if (publishedBusinessObjectField == null)
                    {
                        continue;
                    }
                    column.Id = publishedBusinessObjectField.Field.DataId;
                    column.Label = publishedBusinessObjectField.Label;
                    column.FieldName = publishedBusinessObjectField.Field.Name;
                    column.IsSearchable = publishedBusinessObjectField.Field.IsSearchable ?? false;
                    column.FieldType = (int)publishedBusinessObjectField.Field.BusinessObjectFieldType;
                }

                // These properties are copied for every kept column, calculated ones included.
                column.ColumnName = dataviewColumn.ColumnName;
                column.HeaderText = dataviewColumn.HeaderText;
                column.AggregateType = dataviewColumn.AggregateType;
                result.Add(column);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Reads the relationship joins of a stored DataQuery back into related builder queries,
        /// one level per call. Only relationships that have a join on tableAlias are taken. Only
        /// relationships whose field is searchable can match, so the others are dropped without
        /// notice.
        /// </summary>
        private static List<ConditionBuilderQuery> ConvertRelationshipIntoConditionBuilderQuery(IBusinessMetadataManager dataProvider, BusinessObject businessObject,
            string tableAlias, DataQuery dataQuery, IUserSetting userSetting)
        {
            var relationshipQueries = new List<ConditionBuilderQuery>();

            var linkedFieldNames = dataProvider.BusinessObjectRelationshipManager.GetPublishedList(businessObject.DataId, true).Where(x => x.IsFieldSearchable == true).ToList();
            // The join alias is upper-cased before the compare, and tableAlias is already upper
            // case from the caller.
            dataQuery.Relationships.Where(tr => tr.DataRelationshipJoins.Any(r => r.TableAlias.ToUpper() == tableAlias)).ToList().ForEach(tr =>
            {
                BusinessObject referenceBusinessObject = dataProvider.BusinessObjectManager.GetByName(tr.RightTableName);
                // Only the first join decides the direction. When its left field is this object's
                // primary key, the related object holds the field, so the match looks for a
                // relationship that references this object. Otherwise this object holds the field.
                var relationship = tr.DataRelationshipJoins.First();
                string fieldName = "";
                PublishedBusinessObjectRelationship businessObjectRelationship = null;
                if (relationship.TableFieldName.Equals(businessObject.PrimaryKeyFieldName, StringComparison.OrdinalIgnoreCase))
                {
                    fieldName = relationship.RightTableFieldName;
                    businessObjectRelationship = linkedFieldNames.FirstOrDefault(x => x.ReferenceBusinessObjectId == businessObject.DataId && x.BusinessObjectId == referenceBusinessObject.DataId && x.BusinessObjectFieldName.Equals(fieldName, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    fieldName = relationship.TableFieldName;
                    businessObjectRelationship = linkedFieldNames.FirstOrDefault(x => x.BusinessObjectId == businessObject.DataId && x.ReferenceBusinessObjectId == referenceBusinessObject.DataId && x.BusinessObjectFieldName.Equals(fieldName, StringComparison.OrdinalIgnoreCase));
                }

                if (businessObjectRelationship != null)
                {
                    // The alias for the next level is the field name and the related object name
                    // in upper case: "accountid" and "account" give "ACCOUNTID_ACCOUNT".
                    var referenceTableAlias = $"{fieldName}_{referenceBusinessObject.Name}".ToUpper();
                    Guid? childBusinessObjectId;
                    string childBusinessObjectIcon;

                    // As in ToConditionBuilderRelationship, the child is the referenced object
                    // when this object owns the relationship field, and the owning object
                    // otherwise.
                    if (businessObjectRelationship.BusinessObjectId == businessObject.DataId)
                    {
                        childBusinessObjectId = businessObjectRelationship.ReferenceBusinessObjectId;
                        childBusinessObjectIcon = businessObjectRelationship.ReferenceBusinessObjectIcon;
                    }
                    else
                    {
                        childBusinessObjectId = businessObjectRelationship.BusinessObjectId;
                        childBusinessObjectIcon = businessObjectRelationship.BusinessObjectIcon;
                    }

                    var conditionBuilderQuery = new ConditionBuilderQuery()
                    {
                        RelationshipId = businessObjectRelationship.Id.ToString(),
                        BusinessObjectId = childBusinessObjectId,
                        BusinessObjectIcon = childBusinessObjectIcon.IsNotEmpty() ? string.Format("../{1}/{0}", childBusinessObjectIcon, AppSettings.ResourceFolder) : null,
                        DisplayName = GetLabelFromRelationShip(businessObjectRelationship, businessObject.DataId),
                        RelationshipFieldId = businessObjectRelationship.BusinessObjectFieldId,
                        RelationshipFieldName = businessObjectRelationship.BusinessObjectFieldName,
                        Parental = businessObjectRelationship.BusinessObjectId == businessObject.DataId,
                        RelatedBusinessObjects = ConvertRelationshipIntoConditionBuilderQuery(dataProvider, referenceBusinessObject, referenceTableAlias,
                      dataQuery, userSetting).ToArray()
                    };
                    // The related object's rules are read from the whole root filter, keeping
                    // conditions whose alias equals referenceTableAlias. A null result leaves
                    // Rules unset.
                    ConditionBuilderRule rule = ToConditionBuilderRule(dataProvider, userSetting, referenceBusinessObject, referenceTableAlias, dataQuery.Filter, null);
                    if (rule != null)
                    {
                        conditionBuilderQuery.Rules = rule;
                    }

                    relationshipQueries.Add(conditionBuilderQuery);
                }
            });

            return relationshipQueries;
        }

        /// <summary>
        /// Rebuilds a rule group from a DataFilter. It keeps only conditions on rightTableAlias,
        /// ignoring case, whose field is a searchable field of businessObject, and drops the rest.
        /// A null filter gives null, and so does a group where nothing is kept.
        /// </summary>
        private static ConditionBuilderRule ToConditionBuilderRule(IBusinessMetadataManager dataProvider, IUserSetting userSetting,
            BusinessObject businessObject, string rightTableAlias, DataFilter dataFilter, List<BusinessObjectField> fieldCollection)
        {
            if (dataFilter == null)
            {
                return null;
            }

            // Fields are loaded only on the outer call and passed down, so nested filters reuse
            // the same searchable list.
            if (fieldCollection == null)
            {
                var fields = dataProvider.BusinessObjectFieldManager.GetByParentId(businessObject.DataId);
                fieldCollection = fields.Where(f => f.IsSearchable.HasValue && f.IsSearchable.Value).ToList();
            }

            List<ConditionBuilderRule> rulesList = new List<ConditionBuilderRule>();
            dataFilter.Conditions.Where(condition => condition.TableAlias.Equals(rightTableAlias, StringComparison.OrdinalIgnoreCase))
                .ForEach(condition =>
                {
                    var field = fieldCollection.FirstOrDefault(f => f.Name.Equals(condition.Field, StringComparison.OrdinalIgnoreCase));
                    if (field != null)
                    {
                        rulesList.Add(ToConditionBuilderRule(userSetting, condition, field));
                    }
                });
            // Nested filters that yield null are skipped, so an empty sub-filter leaves no empty
            // group behind.
            dataFilter.Filters.ForEach(filter =>
            {
                ConditionBuilderRule rule = ToConditionBuilderRule(dataProvider, userSetting, businessObject, rightTableAlias, filter, fieldCollection);
                if (rule != null)
                {
                    rulesList.Add(rule);
                }
            });
            // A group holding a single nested group with the same condition returns that child
            // directly, avoiding an extra level. An AND filter whose only content is an AND
            // sub-filter with two conditions gives the inner two-rule group. The condition is the
            // filter type's name in upper case.
            if (rulesList.Count > 0)
            {
                if (rulesList.Count == 1 && rulesList[0].Id.IsEmpty() && rulesList[0].Condition == dataFilter.FilterType.ToString().ToUpper())
                {
                    return rulesList[0];
                }

                return new ConditionBuilderRule()
                {
                    Condition = dataFilter.FilterType.ToString().ToUpper(),
                    Valid = true,
                    Rules = rulesList.ToArray()
                };
            }

            return null;
        }

        /// <summary>
        /// Turns one condition into a leaf rule, with the field's DataId as Id and the operator's
        /// builder name. Values come back as strings in the field's format. When UIText is set, its
        /// "~"-separated parts become the labels.
        /// </summary>
        private static ConditionBuilderRule ToConditionBuilderRule(IUserSetting userSetting, Condition condition, BusinessObjectField field)
        {
            ConditionBuilderRule newRule = new ConditionBuilderRule()
            {
                Id = field.DataId.ToString(),
                Field = condition.Field,
                Operator = GetOperatorName(condition.Operator)
            };

            if (!string.IsNullOrEmpty(condition.UIText))
            {
                List<string> uiRecords = condition.UIText.Split(_LookupSeparator[0]).ToList();
                List<string> ids = new List<string>();
                if (condition.ConditionValues != null && condition.ConditionValues.Any())
                {
                    ids.AddRange(GetMultipleValuesOfType(userSetting, field.BusinessObjectFieldType, condition.ConditionValues));
                }
                else
                {
                    ids.Add(GetValueFromFieldTypeAndCondition(userSetting, field.BusinessObjectFieldType, condition));
                }
                // Zip pairs values with labels and stops at the shorter list: three values with
                // UIText "A~B" give two rule values, and the third value is not kept.
                newRule.Value = ids.Zip(uiRecords, (id, uiText) => new ConditionBuilderRuleValue()
                {
                    Value = id,
                    Label = uiText
                }).ToArray();
            }
            else if (condition.ConditionValues != null && condition.ConditionValues.Any())
            {
                // Without UIText the values carry no labels.
                newRule.Value = GetMultipleValuesOfType(userSetting, field.BusinessObjectFieldType,
                  condition.ConditionValues).Select(x => new ConditionBuilderRuleValue()
                  {
                      Value = x
                  }).ToArray();
            }
            else
            {
                // A condition with no value list falls back to its single value, which is null for
                // operators that take no value.
                newRule.Value = new ConditionBuilderRuleValue[]{new ConditionBuilderRuleValue() {
                Value = GetValueFromFieldTypeAndCondition(userSetting, field.BusinessObjectFieldType, condition)
            }};
            }

            return newRule;
        }

        /// <summary>
        /// Converts the first rule value for a condition. Operators that take no value give
        /// string.Empty, count operators such as LastXDays give the first value as an int ("7"
        /// gives 7), and the rest are converted by field type. A null array gives null. An empty
        /// array throws IndexOutOfRangeException, which is rethrown unchanged.
        /// </summary>
        public static object GetValueByFieldTypeAndOperator(IUserSetting userSetting, ConditionBuilderRuleValue[] value, BusinessObjectFieldType businessObjectFieldType, ConditionOperatorType condOperator)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                switch (condOperator)
                {
                    // This list matches the one in GetValueFromFieldTypeAndCondition, which writes
                    // null for the same operators when rules are rebuilt. A change to one belongs
                    // in the other.
                    case ConditionOperatorType.None:
                    case ConditionOperatorType.IsBlank:
                    case ConditionOperatorType.IsNotBlank:
                    case ConditionOperatorType.CurrentDate:
                    case ConditionOperatorType.Yesterday:
                    case ConditionOperatorType.Today:
                    case ConditionOperatorType.CurrentUser:
                    case ConditionOperatorType.NotCurrentUser:
                    case ConditionOperatorType.Tomorrow:
                    case ConditionOperatorType.CurrentWeek:
                    case ConditionOperatorType.CurrentTeam:
                    case ConditionOperatorType.NotCurrentTeam:
                    case ConditionOperatorType.CurrentUserAny:
                    case ConditionOperatorType.NotCurrentUserAny:
                    case ConditionOperatorType.CurrentBusinessUnit:
                    case ConditionOperatorType.AllowedBuAndChildBu:
                    case ConditionOperatorType.IsAny:
                    case ConditionOperatorType.IsAnyFromRelatedRecord:
                    case ConditionOperatorType.CurrentTeamAny:
                    case ConditionOperatorType.CurrentMonthToDate:
                    case ConditionOperatorType.CurrentWeekdayToDate:
                    case ConditionOperatorType.CurrentQuarterToDate:
                    case ConditionOperatorType.ThisMonth:
                    case ConditionOperatorType.ThisWeekend:
                    case ConditionOperatorType.ThisQuarter:
                    case ConditionOperatorType.PreviousMonthToDate:
                    case ConditionOperatorType.PreviousWeekdayToDate:
                    case ConditionOperatorType.PreviousQuarterToDate:
                        return string.Empty;
                    case ConditionOperatorType.LastXDays:
                    case ConditionOperatorType.NextXDays:
                    case ConditionOperatorType.LastXWeeks:
                    case ConditionOperatorType.NextXWeeks:
                    case ConditionOperatorType.LastXMonths:
                    case ConditionOperatorType.NextXMonths:
                    case ConditionOperatorType.LastXQuarters:
                    case ConditionOperatorType.NextXQuarters:
                    case ConditionOperatorType.LastXYears:
                    case ConditionOperatorType.NextXYears:
                    case ConditionOperatorType.NotDue:
                    case ConditionOperatorType.LastXHours:
                    case ConditionOperatorType.NextXHours:
                    case ConditionOperatorType.HoursAgo:
                    case ConditionOperatorType.HoursFromNow:
                    case ConditionOperatorType.LastXMinutes:
                    case ConditionOperatorType.Overdue:
                        return value[0].Value.ToInt();
                    default:
                        // Operators without a case here, such as CurrentWebsite or CurrentPerson,
                        // take this branch and convert the first value by field type.
                        return GetValueByFieldType(userSetting, value[0].Value, businessObjectFieldType);
                }
            }
            catch (Exception ex)
            {
                // Only parse errors are wrapped; every other exception keeps its type.
                if (ex is FormatException || ex is OverflowException)
                {
                    // Parse failures are rethrown as TorroVoException. value.ToString() gives
                    // the array type name, not the values.
                    throw new TorroVoException("Format is not correct for value {0}.".FormatSelf(value.ToString()));
                }
                throw;
            }
        }

        /// <summary>
        /// Parses one string by field type. Dates and decimals use the user's culture, and
        /// AutoNumber and the text types return the string unchanged. With a culture whose decimal
        /// separator is a comma, "1,5" becomes 1.5 for a Money field.
        /// </summary>
        private static object GetValueByFieldType(IUserSetting userSetting, string value, BusinessObjectFieldType businessObjectFieldType)
        {
            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    return value.ToBool();
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    // The same culture formats dates in GetSingleValueOfType, so a value written
                    // there parses back here.
                    return DateTime.Parse(value, userSetting.CurrentCulture);
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    return value.ToDecimal(userSetting.CurrentCulture);
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    return value.ToInt();
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Guid:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                    return value.ToGuid().Value;
                default: return value;
            }
        }

        /// <summary>
        /// Inverse of GetValueByFieldTypeAndOperator for one stored value. Operators that take no
        /// value give null, count operators give the integer as text, and all others go through
        /// GetSingleValueOfType.
        /// </summary>
        private static string GetValueFromFieldTypeAndCondition(IUserSetting userSetting, BusinessObjectFieldType businessObjectFieldType, Condition condition)
        {
            switch (condition.Operator)
            {
                case ConditionOperatorType.None:
                case ConditionOperatorType.IsBlank:
                case ConditionOperatorType.IsNotBlank:
                case ConditionOperatorType.CurrentDate:
                case ConditionOperatorType.Yesterday:
                case ConditionOperatorType.Today:
                case ConditionOperatorType.CurrentUser:
                case ConditionOperatorType.NotCurrentUser:
                case ConditionOperatorType.Tomorrow:
                case ConditionOperatorType.CurrentWeek:
                case ConditionOperatorType.CurrentTeam:
                case ConditionOperatorType.NotCurrentTeam:
                case ConditionOperatorType.CurrentUserAny:
                case ConditionOperatorType.NotCurrentUserAny:
                case ConditionOperatorType.CurrentBusinessUnit:
                case ConditionOperatorType.AllowedBuAndChildBu:
                case ConditionOperatorType.IsAny:
                case ConditionOperatorType.IsAnyFromRelatedRecord:
                case ConditionOperatorType.CurrentTeamAny:
                case ConditionOperatorType.CurrentMonthToDate:
                case ConditionOperatorType.CurrentWeekdayToDate:
                case ConditionOperatorType.CurrentQuarterToDate:
                case ConditionOperatorType.ThisMonth:
                case ConditionOperatorType.ThisWeekend:
                case ConditionOperatorType.ThisQuarter:
                case ConditionOperatorType.PreviousMonthToDate:
                case ConditionOperatorType.PreviousWeekdayToDate:
                case ConditionOperatorType.PreviousQuarterToDate:
                    return null;
                case ConditionOperatorType.LastXDays:
                case ConditionOperatorType.NextXDays:
                case ConditionOperatorType.LastXWeeks:
                case ConditionOperatorType.NextXWeeks:
                case ConditionOperatorType.LastXMonths:
                case ConditionOperatorType.NextXMonths:
                case ConditionOperatorType.LastXQuarters:
                case ConditionOperatorType.NextXQuarters:
                case ConditionOperatorType.LastXYears:
                case ConditionOperatorType.NextXYears:
                case ConditionOperatorType.NotDue:
                case ConditionOperatorType.LastXHours:
                case ConditionOperatorType.NextXHours:
                case ConditionOperatorType.HoursAgo:
                case ConditionOperatorType.HoursFromNow:
                case ConditionOperatorType.LastXMinutes:
                case ConditionOperatorType.Overdue:
                    return condition.ConditionValue.IntValue.ToString();
                default:
                    return GetSingleValueOfType(userSetting, businessObjectFieldType, condition.ConditionValue);
            }
        }

        /// <summary>
        /// Formats a stored value so the forward parsers read it back. Booleans are written in
        /// lower case, dates as the culture's short date ("d"), decimals in the culture's format,
        /// and integers and GUIDs as plain text; anything else is the string value. Date and
        /// DateTime both use the short date, so the time of day is not written.
        /// </summary>
        private static string GetSingleValueOfType(IUserSetting userSetting, BusinessObjectFieldType businessObjectFieldType, ConditionValue conditionValue)
        {
            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    return conditionValue.BoolValue.ToString().ToLower();
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    return conditionValue.DateTimeValue.ToString("d", userSetting.CurrentCulture);
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    return conditionValue.DecimalValue.ToString(userSetting.CurrentCulture);
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    return conditionValue.IntValue.ToString();
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Guid:
                case BusinessObjectFieldType.Owner:
                    return conditionValue.GuidValue.ToString();
                default: return conditionValue.StringValue;
            }
        }

        /// <summary>
        /// Converts every rule value to a typed object for multi-value conditions. Unlike the
        /// single-value path it calls bool.Parse, decimal.Parse, int.Parse and Guid.Parse directly,
        /// and it also parses AutoNumber as int.
        /// </summary>
        private static object[] SetMultipleValueGivenFieldType(IUserSetting userSetting, ConditionBuilderRuleValue[] value, BusinessObjectFieldType businessObjectFieldType)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                // A null Value entry reaches the parsers as null. The framework Parse methods
                // throw ArgumentNullException for it, which the catch below does not wrap.
                string[] sValues = value.Select(x => x.Value).ToArray();
                switch (businessObjectFieldType)
                {
                    case BusinessObjectFieldType.Boolean:
                        // bool.Parse accepts only "true" or "false" in any case. Any other text
                        // raises FormatException, which is rethrown below as
                        // TorroVoException.
                        return Array.ConvertAll(sValues, bool.Parse).Cast<object>().ToArray();
                    case BusinessObjectFieldType.Date:
                    case BusinessObjectFieldType.DateTime:
                        return Array.ConvertAll(sValues, x => DateTime.Parse(x, userSetting.CurrentCulture)).Cast<object>().ToArray();
                    case BusinessObjectFieldType.Decimal:
                    case BusinessObjectFieldType.Money:
                        return sValues.Select(v => decimal.Parse(v, userSetting.CurrentCulture)).Cast<object>().ToArray();
                    case BusinessObjectFieldType.WholeNumber:
                    case BusinessObjectFieldType.AutoNumber:
                    case BusinessObjectFieldType.SingleSelectOptionSet:
                        return Array.ConvertAll(sValues, int.Parse).Cast<object>().ToArray();
                    case BusinessObjectFieldType.PrimaryKey:
                    case BusinessObjectFieldType.Guid:
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.Owner:
                        return Array.ConvertAll(sValues, Guid.Parse).Cast<object>().ToArray();
                    // Other types return the string array itself, typed as object[]. Storing a
                    // non-string element in it throws ArrayTypeMismatchException.
                    default: return sValues;
                }
            }
            catch (Exception ex)
            {
                if (ex is FormatException || ex is OverflowException)
                {
                    // Same wrapping as in GetValueByFieldTypeAndOperator: only format and overflow
                    // errors become TorroVoException.
                    throw new TorroVoException("Format is not correct for value {0}.".FormatSelf(value.ToString()));
                }
                throw;
            }
        }

        /// <summary>
        /// Formats stored values for a multi-value condition, one string per value, in order.
        /// Booleans come out as "True" or "False", not in lower case as in GetSingleValueOfType,
        /// and bool.Parse on the way back accepts both. AutoNumber is formatted as an integer, as
        /// SetMultipleValueGivenFieldType parses it.
        /// </summary>
        private static List<string> GetMultipleValuesOfType(IUserSetting userSetting, BusinessObjectFieldType businessObjectFieldType, List<ConditionValue> conditionValues)
        {
            List<string> result = new List<string>();
            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    conditionValues.ForEach(cond => result.Add(cond.BoolValue.ToString()));
                    break;
                case BusinessObjectFieldType.Date:
                case BusinessObjectFieldType.DateTime:
                    // Short date in the user's culture, the format DateTime.Parse reads with the
                    // same culture in SetMultipleValueGivenFieldType.
                    conditionValues.ForEach(cond => result.Add(cond.DateTimeValue.ToString("d", userSetting.CurrentCulture)));
                    break;
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    conditionValues.ForEach(cond => result.Add(cond.DecimalValue.ToString(userSetting.CurrentCulture)));
                    break;
                case BusinessObjectFieldType.WholeNumber:
                case BusinessObjectFieldType.AutoNumber:
                case BusinessObjectFieldType.SingleSelectOptionSet:
                    conditionValues.ForEach(cond => result.Add(cond.IntValue.ToString()));
                    break;
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Guid:
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                    conditionValues.ForEach(cond => result.Add(cond.GuidValue.ToString()));
                    break;
                default:
                    conditionValues.ForEach(cond => result.Add(cond.StringValue.ToString()));
                    break;
            }

            return result;
        }
    }
}
