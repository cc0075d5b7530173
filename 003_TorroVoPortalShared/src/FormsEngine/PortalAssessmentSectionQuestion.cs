/*
 * Represents a question slot within a section. The slot holds a single Question, a list of
 * Questions or GroupQuestions, along with its text, instruction and read-only settings. The
 * question controls always read its instruction fields, and read its text fields when rendering a
 * single question. GetHtml writes only the opening container div for the slot, so the caller must
 * write the matching closing tag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Portal.Shared.Enums;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentSectionQuestion
    {
        [DataMember] public string Identifier { get; set; }

        [DataMember(EmitDefaultValue = false)] public string QuestionText { get; set; }

        [DataMember(EmitDefaultValue = false)] public string SubHeadingText { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ShowQuestionText { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ShowSubHeadingText { get; set; }

        [DataMember(EmitDefaultValue = false)] public string Instructions { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ShowInstructions { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool DisplayExpandedInstructions { get; set; }

        [DataMember(EmitDefaultValue = false)] public bool ReadOnly { get; set; }

        [DataMember] public PortalQuestionType QuestionType { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public List<PortalAssessmentGroupQuestion> GroupQuestions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<PortalAssessmentQuestion> Questions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public PortalAssessmentQuestion Question { get; set; }
        /// <summary>
        /// The container class depends on the question type. Only the unlimited-rows kind gets an
        /// id, built from Identifier and rowId: for example, Identifier Q1 with rowId 2 gives id
        /// Q1_2. For other types rowId is ignored.
        /// </summary>
        public string GetHtml(int rowId)
        {
            if (QuestionType == PortalQuestionType.SecondaryGridQuestion)
            {
                return $"<div class=\"limited-rows-container\">";
            }
            else if (QuestionType == PortalQuestionType.SecondaryGridQuestion_UnlimitedRows)
            {
                return $"<div class=\"unlimited-rows-container\" id=\"{Identifier}_{rowId}\">";
            }
            else
            {
                return $"<div class=\"questions-container\">";
            }
        }
    }
}
