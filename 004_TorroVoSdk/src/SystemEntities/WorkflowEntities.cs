/*
 * Workflow action definitions that are written to XML and also carried by DataContract
 * serializers. Enum properties get int shadow properties for the XML side, and ShouldSerializeX
 * methods keep empty or default attributes out of XmlSerializer output. A WorkflowAction owns a
 * list of WorkflowActionField entries, and its validity checks walk each field's values down two
 * levels. WorkflowActionField applies its operator to a BusinessData record, parses date offsets
 * from OperatorParams, builds data-form values from a single configured value, and renders editor
 * list markup from the same data. To render, it resolves references through a
 * WorkflowActionContext and the LocalActionFields of other actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WorkflowAction
    {
        [DataMember, XmlAttribute]
        public Guid Id { get; set; }

        [DataMember,XmlAttribute]
        public string Name { get; set; }

        [DataMember, XmlAttribute]
        public bool CustomTitle { get; set; }

        [DataMember, XmlIgnore]
        public WorkflowActionCode ActionType { get; set; }

        /// <summary>
        /// XML stores the action code as a numeric attribute named ActionType, while DataContract
        /// serialization uses the enum property itself.
        /// </summary>
        [IgnoreDataMember, XmlAttribute("ActionType")]
        public int ActionTypeInt { get { return (int) ActionType; } set { ActionType = (WorkflowActionCode) value; } }

        [DataMember, XmlAttribute]
        public string TargetElement { get; set; }

        [DataMember, XmlAttribute]
        public string ValueElement { get; set; }

        [DataMember, XmlAttribute]
        public string ValueCustom { get; set; }

        [DataMember, XmlAttribute]
        public string DisplayName { get; set; }

        [DataMember, XmlAttribute]
        public string BusinessObject { get; set; }

        [DataMember, XmlAttribute]
        public string ParentBusinessObjectId { get; set; }

        public bool ShouldParentBusinessObjectId() { return ParentBusinessObjectId.IsNotEmpty(); }

        [DataMember, XmlAttribute]
        public string Relationship { get; set; }

        [DataMember, XmlAttribute]
        public string RelatedRelationshipId { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeX methods by name, so each one that returns false
        /// leaves its attribute out of the XML.
        /// </summary>
        public bool ShouldSerializeRelatedRelationshipId() { return RelatedRelationshipId.IsNotEmpty(); }

        [DataMember, XmlAttribute]
        public string SearchQueryId { get; set; }

        public bool ShouldSerializeSearchQueryId() { return SearchQueryId.IsNotEmpty(); }

        public bool ShouldSerializeRelationship() { return Relationship.IsNotEmpty(); }

        [DataMember, XmlAttribute]
        public string DataForm { get; set; }

        public bool ShouldSerializeDataForm() { return DataForm.IsNotEmpty(); }

        [DataMember, XmlAttribute]
        public string Action { get; set; }

        public bool ShouldSerializeAction() { return Action.IsNotEmpty(); }

        [DataMember, XmlElement("WorkflowActionField")]
        public List<WorkflowActionField> Fields { get; set; }

        [DataMember, XmlAttribute]
        public bool Executed { get; set; }

        /// <summary>
        /// Executed is only written when true, so a false value leaves no attribute behind.
        /// </summary>
        public bool ShouldSerializeExecuted() { return Executed; }

        [DataMember, XmlAttribute]
        public string ExecutedRecordName { get; set; }

        public bool ShouldSerializeExecutedRecordName() { return ExecutedRecordName.IsNotEmpty(); }

        [DataMember, XmlAttribute]
        public Guid ExecutedRecordId { get; set; }

        /// <summary>
        /// Guid.Empty stands for "no record", and an empty id is not written.
        /// </summary>
        public bool ShouldSerializeExecutedRecordId() { return ExecutedRecordId != Guid.Empty; }

        //Flags Action/Field is explicitly invalid (e.g. missing field reference (such as in parameter expression))
        [DataMember, XmlIgnore]
        public bool Invalid { get; set; }

        //Flags Action reference Action/Field/Value missing reference(s) or validation error(s) (such as in parameter expression)
        [DataMember, XmlAttribute]
        public bool Error { get; set; }

        public bool ShouldSerializeError() { return Error; }

        [DataMember, XmlAttribute]
        public string Warning { get; set; }

        public bool ShouldSerializeWarning() { return !String.IsNullOrEmpty(Warning); }

        [DataMember, XmlAttribute]
        public string OutputField { get; set; }

        public bool ShouldSerializeOutputField() { return OutputField.IsNotEmpty(); }

        /// <summary>
        /// These four properties carry neither XmlAttribute nor DataMember, so neither serializer
        /// writes them, and they have to be set again after loading.
        /// </summary>
        [XmlIgnore]
        public WorkflowGroupCondition GroupCondition { get; set; }

        [XmlIgnore]
        public ConditionBlockType BlockType { get; set; }

        [XmlIgnore]
        public Guid WorkflowId { get; set; }

        [XmlIgnore]
        public Guid WorkflowBusinessObjectId { get; set; }

        /// <summary>
        /// AppendActionValueText on a field reads these entries when another action refers to this
        /// action by its Id, matching them by Field.Name or by a "parent#child" Tooltip.
        /// </summary>
        [DataMember, XmlIgnore]
        public List<PublishedBusinessObjectField> LocalActionFields { get; set; }

        /// <summary>
        /// Returns the first field whose TargetElement matches, or null when there are no fields or
        /// none match.
        /// </summary>
        public WorkflowActionField GetActionField(string fieldName)
        {
            if (Fields == null)
                return null;

            return Fields.FirstOrDefault(x => x.TargetElement == fieldName);
        }

        /// <summary>
        /// True if the action's own Invalid flag is set, or if any field holds a value (or a nested
        /// value one level further down) that is flagged Invalid. Deeper levels are not inspected.
        /// </summary>
        public bool IsInvalid()
        {
            if (!Invalid)
            {
                if (Fields != null)
                {
                    return Fields.Any(x => x.Values != null && x.Values.Any(y => y.Invalid || (y.Values != null && y.Values.Any(z => z.Invalid))));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same two-level walk as IsInvalid. Display names within one group are joined by
        /// ", ", but the groups are appended back to back with nothing between them.
        /// </summary>
        public string GetInvalidText()
        {
            if (!IsInvalid())
                return string.Empty;

            var invalidReason = new StringBuilder();
            if (Invalid)
            {
                invalidReason.Append("Custom workflow reference does not exist. ");
            }

            if (Fields == null)
                return invalidReason.ToString();

            // Only fields with at least one invalid value at either level get here, so fields that
            // are entirely valid add no text.
            foreach (var field in Fields.Where(x => x.Values != null && x.Values.Any(y => y.Invalid || (y.Values != null && y.Values.Any(z => z.Invalid)))))
            {
                var invalidValues = field.Values.Where(x => x.Invalid).Select(x => x.DisplayName);
                if (invalidValues != null && invalidValues.Count() > 0)
                {
                    invalidReason.Append(String.Join(", ", invalidValues));
                }

                var invalidlist = field.Values.Where(x => x.Values != null && x.Values.Any(y => y.Invalid)).Select(x => x.Values);
                if (invalidlist != null && invalidlist.Count() > 0)
                {
                    foreach (var invalidgroup in invalidlist)
                    {
                        invalidReason.Append(String.Join(", ", invalidgroup.Where(x => x.Invalid).Select(x => x.DisplayName)));
                    }
                }
            }

            return invalidReason.ToString();
        }

        /// <summary>
        /// Checks only the structure by action type, not the content of the fields.
        /// </summary>
        public bool IsValid()
        {
            switch (ActionType)
            {
                case WorkflowActionCode.CreateRecord:
                case WorkflowActionCode.UpdateRecord:
                case WorkflowActionCode.AssignRecord:
                case WorkflowActionCode.SendEmail:
                case WorkflowActionCode.UpdateRecordAndSetDefaults:
                case WorkflowActionCode.UpdateRelated:
                    // Record-changing actions and SendEmail need at least one field to act on.
                    if (Fields == null || !Fields.Any())
                        return false;
                    break;

                // These action types are valid even with no fields.
                case WorkflowActionCode.StartWorkflow:
                case WorkflowActionCode.ChangeRecordStatus:
                case WorkflowActionCode.StopWorkflow:
                case WorkflowActionCode.CustomWorkflow:
                case WorkflowActionCode.ShowMessage:
                    break;

                // Unknown, and any code not listed above, counts as invalid.
                case WorkflowActionCode.Unknown:
                default:
                    return false;
            }

            return true;
        }
    }

    public class WorkflowActionField : WorkflowActionValueBase
    {
        [DataMember, XmlAttribute]
        public string TargetElement { get; set; }

        [DataMember, XmlIgnore]
        public WorkflowOperator Operator { get; set; }

        /// <summary>
        /// Same int shadow pattern as ActionTypeInt: the XML attribute "Operator" holds the numeric
        /// code.
        /// </summary>
        [IgnoreDataMember, XmlAttribute("Operator")]
        public int OperatorInt { get { return (int) Operator; } set { Operator = (WorkflowOperator) value; } }

        [DataMember, XmlAttribute]
        public string OperatorParams { get; set; }

        /// <summary>
        /// Parses OperatorParams as optional month, day, hour and minute counts in that fixed
        /// order. For example, "2Mo3Da" gives [2, 3, 0, 0] and "1Ho30Mi" gives [0, 0, 1, 30]. An
        /// empty string or text that does not match gives an empty list.
        /// </summary>
        [IgnoreDataMember, XmlIgnore]
        public List<int> DateFields
        {
            get
            {
                if (OperatorParams.IsEmpty())
                    return new List<int>();

                var regex = new Regex(@"^((?<mo>\d+)Mo)?((?<da>\d+)Da)?((?<ho>\d+)Ho)?((?<mi>\d+)Mi)?$");
                var m = regex.Match(OperatorParams);
                if (!m.Success)
                    return new List<int>();

                return new List<int>
                {
                    m.Groups["mo"].Value.ToInt(0),
                    m.Groups["da"].Value.ToInt(0),
                    m.Groups["ho"].Value.ToInt(0),
                    m.Groups["mi"].Value.ToInt(0)
                };
            }
        }

        /// <summary>
        /// Applies the operator to the new value already in data[TargetElement], using
        /// previousValue as the value before the change. Operators not listed here, such as SetTo,
        /// leave the new value as it is.
        /// </summary>
        public void SetValueByOperator(BusinessData data, object previousValue)
        {
            switch (Operator)
            {
                case WorkflowOperator.Clear:
                    data[TargetElement] = null;
                    break;
                case WorkflowOperator.AppendWith:
                    data[TargetElement] = previousValue?.ToString() + data[TargetElement].ToString();
                    break;
                case WorkflowOperator.PrependWith:
                    data[TargetElement] = data[TargetElement].ToString() + previousValue?.ToString();
                    break;
                case WorkflowOperator.SetToBefore:
                case WorkflowOperator.SetToAfter:
                    data[TargetElement] = AddDateFields(data.GetFieldValue<DateTime?>(TargetElement));
                    break;
                // previousValue is the left operand. With a previous value of 10 and a new value
                // of 3, DecrementBy stores 7, IncrementBy stores 13 and MultiplyBy stores 30. A
                // null on either side counts as 0.
                case WorkflowOperator.DecrementBy:
                    data[TargetElement] = (Int32) (previousValue ?? 0) - (Int32) (data[TargetElement] ?? 0);
                    break;
                case WorkflowOperator.IncrementBy:
                    data[TargetElement] = (Int32) (previousValue ?? 0) + (Int32) (data[TargetElement] ?? 0);
                    break;
                case WorkflowOperator.MultiplyBy:
                    data[TargetElement] = (Int32) (previousValue ?? 0) * (Int32) (data[TargetElement] ?? 0);
                    break;
            }
        }

        /// <summary>
        /// A null date stays null. Otherwise the four DateFields offsets are added in month, day,
        /// hour, minute order.
        /// </summary>
        public DateTime? AddDateFields(DateTime? date)
        {
            if (!date.HasValue)
                return null;

            var fields = DateFields;
            // SetToBefore negates every offset. With "1Da2Ho" applied to Jan 10 12:00, SetToBefore
            // gives Jan 9 10:00 and SetToAfter gives Jan 11 14:00.
            if (Operator == WorkflowOperator.SetToBefore)
            {
                fields = fields.Select(x => x * -1).ToList();
            }

            return date.Value
                       .AddMonths(fields[0])
                       .AddDays(fields[1])
                       .AddHours(fields[2])
                       .AddMinutes(fields[3]);
        }

        /// <summary>
        /// Returns the table name only when the first value holds a custom literal, and null
        /// otherwise.
        /// </summary>
        public string GetValueCustomTableName()
        {
            if (Values.Any() && Values[0].ValueCustom.IsNotEmpty())
                return Values[0].TableName;

            return null;
        }

        /// <summary>
        /// Builds a BusinessData holding only this field's preset value, for a form. It returns
        /// null unless there is exactly one value.
        /// </summary>
        public BusinessData GetDataFormValue(BusinessObjectFieldType fieldType, string icon = null)
        {
            if (Values == null || Values.Count != 1)
                return null;

            var dataFormValue = new BusinessData();
            if (Values[0].ValueCustom.IsNotEmpty())
            {
                // Lookup fields store the id together with companion keys. For TargetElement
                // "owner" these are "ownername", "ownertablename" and "ownertablename_cwicon".
                if (fieldType == BusinessObjectFieldType.Lookup)
                {
                    dataFormValue[TargetElement] = Values[0].ValueCustom.ToGuid();
                    dataFormValue[TargetElement + "name"] = Values[0].DisplayName;
                    dataFormValue[TargetElement + "tablename"] = Values[0].TableName;
                    dataFormValue[TargetElement + "tablename_cwicon"] = icon;
                }
                else
                {
                    object value = Values[0].ValueCustom;
                    // Converts the literal text to the field's CLR type. Field types not listed
                    // keep the raw string.
                    switch (fieldType)
                    {
                        case BusinessObjectFieldType.Guid:
                        case BusinessObjectFieldType.Reference:
                            value = Values[0].ValueCustom.ToGuid();
                            break;
                        case BusinessObjectFieldType.Bool:
                            value = Values[0].ValueCustom.ToBool();
                            break;
                        case BusinessObjectFieldType.DateTime:
                        case BusinessObjectFieldType.Time:
                            value = Values[0].ValueCustom.ToDate();
                            break;
                        case BusinessObjectFieldType.Decimal:
                            value = Values[0].ValueCustom.ToDecimal(null, decimal.Zero);
                            break;
                        case BusinessObjectFieldType.Number:
                        case BusinessObjectFieldType.PhoneNumber:
                            value = Values[0].ValueCustom.ToInt(0);
                            break;
                    }

                    dataFormValue[TargetElement] = value;
                    if (Values[0].DisplayName.IsNotEmpty())
                    {
                        // The display text is stored under the "_cwname" suffix, and only when a
                        // display name is present.
                        dataFormValue[TargetElement + "_cwname"] = Values[0].DisplayName;
                    }
                }

                return dataFormValue;
            }

            // A MultipleValue entry becomes a multi-select collection with one item per nested
            // value, built from its id, name and table.
            if (Values[0].Type == WorkflowActionValueType.MultipleValue)
            {
                var mslData = new MultiSelectBusinessObjectDataCollection();
                foreach (var value in Values[0].Values)
                {
                    mslData.Add(new MultiSelectBusinessObjectData { ReferenceId = value.ValueCustom.ToGuid().Value, ReferenceName = value.DisplayName, ReferenceIdTableName = value.TableName });
                }

                // Only the two multi-select field types attach the collection. Any other field
                // type returns a BusinessData with no entry for this field.
                if (fieldType == BusinessObjectFieldType.MultiSelectLookup)
                {
                    dataFormValue.MultiSelectBusinessObjectFields = new MultiSelectBusinessObjectDataDictionary { { TargetElement, mslData } };
                }
                else if (fieldType == BusinessObjectFieldType.MultiSelectMultiLookup)
                {
                    dataFormValue.MultiSelectMultiLookupFields = new MultiSelectBusinessObjectDataDictionary { { TargetElement, mslData } };
                }

                return dataFormValue;
            }

            return null;
        }

        /// <summary>
        /// True when the field cannot be shown as a single literal: the Clear operator, more than
        /// one value, a first value that references another element, or a FirstNotNull group.
        /// </summary>
        public bool IsCustomValue()
        {
            return Operator == WorkflowOperator.Clear || (Values != null && Values.Any() && (Values.Count > 1 || Values[0].ValueElement.IsNotEmpty() || Values[0].Type == WorkflowActionValueType.FirstNotNull));
        }

        /// <summary>
        /// Renders the field as a list holder. It contains an operator item followed by one item
        /// per value. Each item carries the value's friendly XML in its val attribute and its
        /// display text in braces, with texts joined by "; ".
        /// </summary>
        public string GetCustomValue(BusinessObjectFieldType fieldType, WorkflowActionContext context, List<PublishedOptionSetValue> operators, bool isInactive)
        {
            var customValue = new StringBuilder();
            customValue.AppendFormat("<li class=\"wfholder\"><ul id=\"CWWFHolder_{0}\" class=\"multiselect-list\">".FormatSelf(WebUtility.HtmlEncode(TargetElement)));
            RenderOperator(customValue, operators);
            foreach (var actionValue in Values)
            {
                var textList = new List<string>();
                // Value types other than Default and FirstNotNull add no text, so they render as
                // an empty "{}".
                switch (actionValue.Type)
                {
                    case WorkflowActionValueType.Default:
                        AppendActionValueText(actionValue, fieldType, context, textList);
                        break;
                    case WorkflowActionValueType.FirstNotNull:
                        actionValue.Values.ForEach(x => AppendActionValueText(x, fieldType, context, textList));
                        break;
                }
                // Inactive workflows get no Remove link. Both the attribute and the text are
                // HTML-encoded before they are inserted.
                customValue.AppendFormat("<li val=\"{0}\">{{{1}}}{2}</li>", WebUtility.HtmlEncode(actionValue.GetFriendlyXml()), WebUtility.HtmlEncode(String.Join("; ", textList)), isInactive ? String.Empty : "<a href=\"javascript:void(0);\" class=\"text-hide\" onclick=\"CW.WorkflowActionProperties.RemoveWFField(this);\">Remove</a>");
            }

            customValue.Append("</ul></li>");

            return customValue.ToString();
        }

        /// <summary>
        /// SetTo is the implicit operator and renders no item. Every other operator adds one item
        /// whose val is wrapped in percent signs.
        /// </summary>
        private void RenderOperator(StringBuilder sb, List<PublishedOptionSetValue> operators)
        {
            if (Operator != WorkflowOperator.SetTo)
            {
                string val = "";
                string text = "";
                if (Operator == WorkflowOperator.SetToBefore || Operator == WorkflowOperator.SetToAfter)
                {
                    // The unit index follows the DateFields order. The first two letters of each
                    // unit name (Mo, Da, Ho, Mi) match the tokens DateFields parses, so the val
                    // suffix has the OperatorParams format.
                    var units = new[] { "Month", "Day", "Hour", "Minute" };
                    var unitTexts = new List<string>();
                    var unitValues = new List<string>();
                    var i = 0;
                    foreach (var df in DateFields)
                    {
                        // Zero counts are left out. For [1, 0, 2, 0] with SetToAfter, val is
                        // "<code>;1Mo2Ho" and the text is "1 Month, 2 Hours after".
                        if (df > 0)
                        {
                            unitTexts.Add("{0} {1}{2}".FormatSelf(df, units[i], df > 1 ? "s" : String.Empty));
                            unitValues.Add("{0}{1}".FormatSelf(df, units[i].Substring(0, 2)));
                        }

                        i++;
                    }

                    val = "{0};{1}".FormatSelf(OperatorInt, String.Join("", unitValues));
                    text = "{0} {1}".FormatSelf(String.Join(", ", unitTexts), Operator == WorkflowOperator.SetToBefore ? "before" : "after");
                }
                else
                {
                    // Other operators take their label from the option set by numeric code. If no
                    // entry matches, an item with an empty val and empty text is still written.
                    var operatorDefinition = operators.FirstOrDefault(x => x.NumericCode == OperatorInt);
                    if (operatorDefinition != null)
                    {
                        val = OperatorInt.ToString();
                        text = operatorDefinition.Text;
                    }
                }

                sb.AppendFormat("<li class=\"operator\" val=\"%{0}%\">{1}<a href=\"javascript:void(0);\" class=\"text-hide\" onclick=\"CW.WorkflowActionProperties.RemoveWFField(this);\">Remove</a></li>", WebUtility.HtmlEncode(val), WebUtility.HtmlEncode(text));
            }
        }

        /// <summary>
        /// Adds at most one readable text for a value to textList. Whenever a referenced action,
        /// field or business object cannot be found, it adds nothing.
        /// </summary>
        private void AppendActionValueText(WorkflowActionValue actionValue, BusinessObjectFieldType fieldType, WorkflowActionContext context, List<string> textList)
        {
            // Multiple values show their display names joined by "/".
            if (actionValue.Type == WorkflowActionValueType.MultipleValue)
            {
                textList.Add(String.Join("/", actionValue.Values.Select(x => x.DisplayName)));
                return;
            }

            // For a literal, a display name wins over the raw text. Bool fields without a display
            // name show "Yes" or "No".
            if (actionValue.ValueCustom.IsNotEmpty())
            {
                var text = actionValue.ValueCustom;
                if (actionValue.DisplayName.IsNotEmpty())
                {
                    text = actionValue.DisplayName;
                }
                else if (fieldType == BusinessObjectFieldType.Bool)
                {
                    text = actionValue.ValueCustom.ToBool() ? "Yes" : "No";
                }

                textList.Add(text);
                return;
            }

            // An Action value points at another workflow action by Guid. An Action string that
            // does not parse as a Guid adds nothing and skips the ValueElement branch as well.
            if (actionValue.Action.IsNotEmpty())
            {
                if (actionValue.Action.ToGuid().HasValue)
                {
                    var customAction = context.LocalActions.FirstOrDefault(x => x.Id == actionValue.Action.ToGuid());
                    if (customAction == null)
                        return;

                    // Matches the field named by ActionField, with ValueElement passed as the
                    // fallback argument.
                    var actionField = customAction.LocalActionFields.FirstOrDefault(x => x.Field.Name == actionValue.ActionField.GetValueOrDefault(actionValue.ValueElement));
                    if (actionField == null)
                        return;

                    // Without an ActionField, the text is the field label followed by the action
                    // name, for example "Email (Create Contact)".
                    if (actionValue.ActionField.IsEmpty())
                    {
                        textList.Add("{0} ({1})".FormatSelf(actionField.Label, customAction.Name));
                        return;
                    }
                    else
                    {
                        // Nested fields are found by a Tooltip of the form
                        // "ActionField#ValueElement", for example "owner#email".
                        var actionValueField = customAction.LocalActionFields.FirstOrDefault(x => x.Tooltip == actionValue.ActionField + "#" + actionValue.ValueElement);
                        if (actionValueField == null)
                            return;

                        textList.Add("{0} ({1}: {2} ({3}))".FormatSelf(actionValueField.Label, customAction.Name, actionField.Label, actionField.ReferenceBusinessObjectName));
                        return;
                    }
                }
            }
            else if (actionValue.ValueElement.IsNotEmpty())
            {
                // A value without a BusinessObject Guid is resolved against the workflow's own
                // business object.
                if (context.BusinessObjects.ContainsKey(actionValue.BusinessObject.ToGuid().GetValueOrDefault(context.WorkflowBusinessObjectId)))
                {
                    var bo = context.BusinessObjects[actionValue.BusinessObject.ToGuid().GetValueOrDefault(context.WorkflowBusinessObjectId)];
                    var field = bo.Fields.FirstOrDefault(x => x.Field.Name == actionValue.ValueElement);
                    if (field == null)
                        return;

                    var relId = actionValue.Relationship.ToGuid();
                    if (relId.HasValue && context.Relationships.ContainsKey(relId.Value))
                    {
                        var relationship = context.Relationships[relId.Value];
                        // The singular name appears in brackets only when the relationship's field
                        // display name differs from the referenced object's display name.
                        textList.Add("{0} ({1}{2})".FormatSelf(field.Label, relationship.BusinessObjectFieldDisplayName, relationship.ReferenceBusinessObjectDisplayName == relationship.BusinessObjectFieldDisplayName ? String.Empty : " [{0}]".FormatSelf(bo.SingularName)));
                    }
                    else
                    {
                        textList.Add("{0} ({1})".FormatSelf(field.Label, bo.SingularName));
                    }
                }
            }
        }
    }
}
