/*
 * Renders a true/false question as a div holding a Yes radio with value 1 and a No radio with
 * value 0, after the shared heading and instructions markup. The nullable BooleanAnswer sets both
 * the div's defaultValue and which radio, if any, is checked.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class TrueFalseQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            // defaultValue is 1 only for true; false and null both give 0.
            stringBuilder.Append(string.Format("<div id=\"{0}\" label=\"{1}\" class=\"boolean-control\" {2}{3}{4} cwtype=\"bool\" {5} defaultValue=\"{6}\" {7}{8}{9}>", question.Identifier, questionText, question.AppendRequired, question.AppendReadonly, question.AppendHidden, 
                                                                                                    question.AppendQuestionType, (question.BooleanAnswer.GetValueOrDefault() ? 1 : 0), question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));

            // Both radios use the question identifier as their name, so only one can be chosen.
            // Their ids end in -True and -False so the labels can point to them.
            stringBuilder.Append("<input class=\"form-control\" name=\"" + question.Identifier + "\" id=\"" + question.Identifier +"-True\" type=\"radio\" value=\"1\" " + (question.ReadOnly ? "disabled" : string.Empty));
            // Checked states are set only when an answer exists, so a null answer leaves both
            // radios unchecked even though defaultValue reads 0.
            if (question.BooleanAnswer.HasValue)
            {
                if (question.BooleanAnswer.GetValueOrDefault())
                    stringBuilder.Append(" checked");
            }
            stringBuilder.Append("/>");
            stringBuilder.Append("<label for=\"" + question.Identifier + "-True\">Yes</label><br>");


            stringBuilder.Append("<input class=\"form-control\" name=\"" + question.Identifier + "\" id=\"" + question.Identifier + "-False\" type=\"radio\" value=\"0\" " + (question.ReadOnly ? "disabled" : string.Empty));
            if (question.BooleanAnswer.HasValue)
            {
                // HasValue was checked above, so reading Value here cannot throw.
                if (!question.BooleanAnswer.Value)
                    stringBuilder.Append(" checked");
            }
            stringBuilder.Append("/>");
            stringBuilder.Append("<label for=\"" + question.Identifier + "-False\">No</label><br>");

            stringBuilder.Append("</div>");
            return stringBuilder.ToString();
        }
    }
}
