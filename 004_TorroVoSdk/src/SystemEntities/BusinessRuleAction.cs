/*
 * Holds one business-rule action and renders it as a JavaScript statement for a client-side data
 * form. The action serializes through DataContract and through XML attributes, with ActionTypeInt
 * standing in for the enum in XML. GetAction picks the statement by ActionType. For SetFieldValue
 * it reads ValueElement, or a tilde-separated ValueCustom, together with the optional target
 * field's type, and it may overwrite ValueCustom while doing so.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BusinessRuleAction
    {
        [DataMember]
        [XmlAttribute]
        public Guid Id { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        [XmlIgnore]
        public BusinessRuleActionCode ActionType { get; set; }

        /// <summary>
        /// XML-only mirror of ActionType as a plain integer. The setter casts back, so any integer
        /// round-trips, including one with no named enum member.
        /// </summary>
        [IgnoreDataMember]
        [XmlAttribute("ActionType")]
        public int ActionTypeInt { get { return (int)ActionType; } set { ActionType = (BusinessRuleActionCode)value; } }

        [DataMember]
        [XmlAttribute]
        public string TargetElement { get; set; }

        [DataMember]
        [XmlAttribute]
        public string ValueElement { get; set; }

        [DataMember]
        [XmlAttribute]
        public string ValueCustom { get; set; }

        /// <summary>
        /// GroupCondition and BlockType are excluded from XML and carry no DataMember, so neither
        /// serializer writes them.
        /// </summary>
        [XmlIgnore]
        public BusinessRuleGroupCondition GroupCondition { get; set; }

        [XmlIgnore]
        public ConditionBlockType BlockType { get; set; }

        /// <summary>
        /// Right-hand side of the SetValue call. It is a form lookup when ValueElement is set;
        /// otherwise it is ValueCustom as a quoted, escaped literal, so O'Neil becomes 'O\'Neil'.
        /// </summary>
        private string Value =>
            ValueElement.IsNotEmpty() ? "CW.DataForm.GetValue('{0}')".FormatSelf(ValueElement) : "'{0}'".FormatSelf(EscapeLiteral(ValueCustom));

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the reverse order, the backslash
        /// added before each quote would be doubled again. Null input yields null.
        /// </summary>
        private static string EscapeLiteral(string text) => text?.Replace(@"\", @"\\").Replace("'", @"\'");

        public string GetAction(BusinessObjectField targetElementField = null)
        {
            // Only StopRule, ShowMessage and CancelSave work without a target. Every other action
            // with an empty TargetElement yields an empty string.
            if (!((this.ActionType == BusinessRuleActionCode.StopRule) || (this.ActionType == BusinessRuleActionCode.ShowMessage) || (this.ActionType == BusinessRuleActionCode.CancelSave) || TargetElement.IsNotEmpty()))
            {
                return string.Empty;
            }

            switch (this.ActionType)
            {
                case BusinessRuleActionCode.HideSection:
                    return "CW.DataForm.HideSection('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.ShowSection:
                    return "CW.DataForm.ShowSection('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.HideField:
                    return "CW.DataForm.HideField('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.ShowField:
                    return "CW.DataForm.ShowField('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.SetFieldMandatory:
                    return "CW.DataForm.SetMandatory('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.SetFieldOptional:
                    return "CW.DataForm.SetOptional('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.SetFieldReadonly:
                    return "CW.DataForm.DisableField('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.SetFieldWritable:
                    return "CW.DataForm.EnableField('{0}');".FormatSelf(TargetElement);
                case BusinessRuleActionCode.EmptyField:
                    // Value-changing actions are wrapped so they are skipped while
                    // CW.DataForm.OnLoadMode is true.
                    return "if(!CW.DataForm.OnLoadMode) {{CW.DataForm.SetEmpty('{0}');}}".FormatSelf(TargetElement);
                case BusinessRuleActionCode.SetFieldValue:
                    if (this.ValueElement.IsEmpty()
                          && this.ValueCustom.IsEmpty())
                    {
                        return string.Empty;
                    }

                    //If custom value is insert, it has to be something like "id~value" where it needs to be set by SetLookupValue instead of SetValue
                    if (this.ValueCustom.IsNotEmpty())
                    {
                        if (targetElementField != null && targetElementField.BusinessObjectFieldType == BusinessObjectFieldType.DomainEnumeration && targetElementField.BusinessObjectReferenceDisplayType == LookupDisplay.Picklist)
                        {
                            // For a picklist enumeration, only the text before the first tilde is
                            // kept. This write stays on the object, so later calls see the trimmed
                            // value, and the plain SetValue branch is reached.
                            this.ValueCustom = this.ValueCustom.Split('~')[0];
                        }

                        var valueCustomSplit = this.ValueCustom.Split('~');

                        // With a1~Alpha, the two parts become id a1 and text Alpha for the lookup
                        // or multi-select call. With x~y~z, the three-part multi-lookup call is
                        // used. A value without a tilde falls through to SetValue.
                        if(valueCustomSplit.Length > 1)
                        {
                            if (valueCustomSplit.Length == 3)
                            {
                                //this is the case of embedded lookup, where a new id a bo and value are introduced upon selection
                                return "if(!CW.DataForm.OnLoadMode) {{CW.DataForm.GetControl('{0}').SetMultiLookupValue('{1}', '{2}', '{3}', null);}}".FormatSelf(TargetElement, EscapeLiteral(valueCustomSplit[0]), EscapeLiteral(valueCustomSplit[1]), EscapeLiteral(valueCustomSplit[2]));
                            }
                            else if (targetElementField != null && targetElementField.BusinessObjectFieldType == BusinessObjectFieldType.MultiElementDomainEnumeration)
                            {
                                return "if(!CW.DataForm.OnLoadMode) {{CW.DataForm.GetControl('{0}').SetMultiSelectValue(['{1}'], ['{2}']);}}".FormatSelf(TargetElement, EscapeLiteral(valueCustomSplit[0]), EscapeLiteral(valueCustomSplit[1]));
                            }
                            else
                            {
                                return "if(!CW.DataForm.OnLoadMode) {{CW.DataForm.GetControl('{0}').SetLookupValue('{1}', '{2}');}}".FormatSelf(TargetElement, EscapeLiteral(valueCustomSplit[0]), EscapeLiteral(valueCustomSplit[1]));
                            }
                        }
                    }

                    // Reached for ValueElement values and for custom values that contain no tilde.
                    return "if(!CW.DataForm.OnLoadMode) {{CW.DataForm.SetValue('{0}',{1});}}".FormatSelf(TargetElement, Value);
                case BusinessRuleActionCode.StopRule:
                    return "return;";
                case BusinessRuleActionCode.ShowMessage:
                    // Message text is escaped inline, the same way EscapeLiteral does it.
                    return "alert('{0}');".FormatSelf(this.ValueCustom.Replace(@"\", @"\\").Replace("'", @"\'"));
                case BusinessRuleActionCode.CancelSave:
                    return "CW.DataForm.cancelSave = true;";
                default:
                    return string.Empty;
            }
        }
    }
}
