/*
 * One field on a data form: cosmetic flags, the business object field it binds to, its type and
 * current value, and its validation limits. Values travel in one string slot per type
 * (BooleanValue, DateValue and so on), except IdValue and PicklistValue, which are typed and
 * nullable. The Dynamic members turn flags into attribute fragments, each with a leading space,
 * ready to be joined into markup. GetHtml hands the whole field and the form's settings to
 * FieldResolver to build its HTML.
 */
using TorroVo.Portal.Shared.DataFormField;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormField
    {
        #region Cosmetic Properties

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a false bool is not written, and a reader that finds the
        /// member missing sees false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool ShowLabel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowTooltip { get; set; }

        /// <summary>
        /// The field label
        /// </summary>
        [DataMember]
        public string Label { get; set; }

        /// <summary>
        /// The field tooltip
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Tooltip { get; set; }

        /// <summary>
        /// Is if the field required in the UI
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool Required { get; set; }

        /// <summary>
        /// Is the field readonly in the UI
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// The fieldname this data form field binds to
        /// </summary>
        [DataMember]
        public string BusinessObjectFieldName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Visible { get; set; }

        /// <summary>
        /// Determines how to render lookups
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PortalFormLookupDisplay LookupDisplay { get; set; }

        #endregion

        #region Data Related Properties

        /// <summary>
        /// Always written, even at the enum's default value, unlike the value slots below, which
        /// are dropped when null.
        /// </summary>
        [DataMember]
        public PortalBusinessObjectFieldType FieldType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string BooleanValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string StringValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DecimalValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string NumericValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DateValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DateTimeValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TimeValue { get; set; }

        /// <summary>
        /// Typed nullable slots, unlike the string value slots; a null here is left out of the
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? IdValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? PicklistValue { get; set; }

        /// <summary>
        /// Numeric and decimal bounds are separate typed pairs; a null bound is left out of the
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? NumericMaxValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? NumericMinValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal? DecimalMaxValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal? DecimalMinValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? Precision { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? MaxLength { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RegularExpression { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RegularExpressionMessage { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until set; a null list is not written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<PortalOptionSetValue> PicklistValues { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ReferenceBusinessObjectName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? DefaultViewId { get; set; }


        /// <summary>
        /// If true the UI rich text editor should be rendered
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsRichTextFormat { get; set; }

        #endregion

        #region Dynamic Properties

        /// <summary>
        /// The leading space lets fragments be joined straight after other attributes. For example,
        /// Required true gives " required" and Required false gives an empty string.
        /// </summary>
        public string AppendRequired => this.Required ? " required" : String.Empty;

        public string AppendReadonly => this.ReadOnly ? " readonly" : String.Empty;

        /// <summary>
        /// Delegates to FieldResolver, passing this field and the form-wide settings, and returns
        /// whatever markup that resolver builds.
        /// </summary>
        public string GetHtml(PortalDataFormSetting formSetting)
        {
            return FieldResolver.GetHtml(this, formSetting);
        }

        /// <summary>
        /// Emitted only when ShowTooltip is true and Tooltip is not empty by the IsEmpty extension.
        /// For example, the tooltip Pick one gives  help-text="Pick one".
        /// </summary>
        public string AppendTooltip => !this.Tooltip.IsEmpty() && this.ShowTooltip ? " help-text=\"" + this.Tooltip + "\"" : String.Empty;

        /// <summary>
        /// The inverse of Visible: a field with Visible false still renders, but gets an inline
        /// display:none style.
        /// </summary>
        public string AppendHidden => !this.Visible ? " style=\"display:none;\"" : String.Empty;

        /// <summary>
        /// GetValueOrDefault treats a null IsRichTextFormat as false, so only an explicit true adds
        /// the attribute.
        /// </summary>
        public string AppendRichTextFormat => this.IsRichTextFormat.GetValueOrDefault() ? " richtextformat" : String.Empty;

        /// <summary>
        /// Returns time string, if blank it sets it to "00:00"
        /// </summary>
        public string GetTimeValue
        {
            // TimeValue itself is never changed; only the returned string falls back. For example,
            // null gives 00:00, while 14:30 is returned unchanged.
            get
            {
                return (!this.TimeValue.IsEmpty()) ? this.TimeValue : "00:00";
            }
        }

        #endregion
    }
}
