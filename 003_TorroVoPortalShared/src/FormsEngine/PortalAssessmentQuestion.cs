/*
 * Holds one question of a portal assessment as a data contract: its identity, display flags,
 * validation limits, option set, and the current answer in a separate field for each answer kind.
 * Only members marked DataMember are serialized. The Append* properties are computed when read and
 * turn those values into HTML attribute fragments that the question controls join into their tags.
 * Most members use EmitDefaultValue = false, so null, false and zero are left out of the payload
 * and read back as their defaults. GetHtml passes the question, its section question and the
 * display settings to QuestionResolver to produce the markup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.FormsEngine.Question;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentQuestion
    {
        [DataMember] public string Identifier { get; set; }

        [DataMember]
        public Guid QuestionIdentifier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? AnswerId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string QuestionText { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SubHeadingText { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowQuestionText { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowSubHeadingText { get; set; }

        [DataMember]
        public PortalQuestionType QuestionType { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool IsMandatory { get; set; }

        [DataMember(EmitDefaultValue = false)] public int MaxLength { get; set; }

        [DataMember(EmitDefaultValue = false)] public string MaxValueNumeric { get; set; }

        [DataMember(EmitDefaultValue = false)] public string MinValueNumeric { get; set; }

        [DataMember(EmitDefaultValue = false)] public string MaxValueDecimal { get; set; }

        [DataMember(EmitDefaultValue = false)] public string MinValueDecimal { get; set; }

        [DataMember(EmitDefaultValue = false)] public int? DecimalPrecision { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ReadOnly { get; set; }

        /// <summary>
        /// Because false is not emitted and the property has no initializer, a payload without
        /// Visible reads back as hidden, and AppendHidden then adds display:none.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] public bool Visible { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ShowDateAndTime { get; set; }
        [DataMember(EmitDefaultValue = false)] public bool PreventFutureDates { get; set; }

        [DataMember(EmitDefaultValue = false)] public PortalAssessmentFlagType FlagType { get; set; }

        [DataMember(EmitDefaultValue = false)] public string RegularExpression { get; set; }

        [DataMember(EmitDefaultValue = false)] public string RegularExpressionMessage { get; set; }

        [DataMember(EmitDefaultValue = false)] public List<PortalOptionSetValue> OptionSetValues { get; set; }

        /// <summary>
        /// Each answer kind has its own field, and each control reads only the fields for its type.
        /// For example, the decimal control reads DecimalAnswer, and the date control reads
        /// DateAnswer or DateAndTimeAnswer.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] public string TextAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public Guid? IdAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public bool? BooleanAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)] public string DateAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public string DateAndTimeAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public string TimeAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public int? NumericAnswer { get; set; }
        [DataMember(EmitDefaultValue = false)] public decimal? DecimalAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)] public int? RowId { get; set; }

        [DataMember(EmitDefaultValue = false)] public string BaseQuestionIdentifier { get; set; }
        /// <summary>
        /// These attribute fragments start with a space so they can follow another attribute
        /// directly. AppendRequired and AppendMandatory work in opposite senses: a mandatory
        /// question gets the required attribute and a visible asterisk, while an optional one gets
        /// no attribute and a hidden asterisk.
        /// </summary>
        public string AppendRequired => IsMandatory ? " required" : "";
        public string AppendMandatory => IsMandatory ? "" : " style=\"display:none;\"";
        public string AppendReadonly => ReadOnly ? " readonly" : "";
        /// <summary>
        /// The enum is written as its integer value, and unlike the other fragments this one also
        /// ends with a space.
        /// </summary>
        public string AppendQuestionType => $" QueType=\"{(int) QuestionType}\" ";

        public string AppendQuestionIdentifier => $" QueIdentifierId=\"{QuestionIdentifier}\"";
        /// <summary>
        /// A null RowId makes the lifted comparison false, so null, zero and negative values all
        /// yield an empty string; RowId 3 gives rowid="3".
        /// </summary>
        public string AppendRowId => RowId > 0 ? $" rowid=\"{RowId}\"" : "";

        /// <summary>
        /// The base identifier is written twice, as cellid and as cwpid, with the same value.
        /// </summary>
        public string AppendBaseIdentifier => string.IsNullOrEmpty(BaseQuestionIdentifier)
            ? ""
            : " cellid=\"" + BaseQuestionIdentifier + "\" cwpid=\"" + BaseQuestionIdentifier + "\"";

        public string AppendHidden => Visible ? "" : " style=\"display:none;\"";
        /// <summary>
        /// Returns empty when the flag is off or the text is null, so callers never receive null.
        /// </summary>
        public string AppendQuestionText => ShowQuestionText ? QuestionText ?? "" : "";
        public string AppendSubHeading => ShowSubHeadingText ? SubHeadingText ?? "" : "";

        /// <summary>
        /// Only Warning maps to warning; every other flag value, including the default, maps to
        /// information.
        /// </summary>
        public string AppendFlagType =>
            FlagType == PortalAssessmentFlagType.Warning ? "warning" : "information";

        public string GetHtml(PortalAssessmentSectionQuestion sectionQuestion,
            PortalQuestionSetting questionSetting,
            bool isSingleQuestion = false)
        {
            return QuestionResolver.GetHtml(sectionQuestion, this, questionSetting, isSingleQuestion);
        }
    }
}
