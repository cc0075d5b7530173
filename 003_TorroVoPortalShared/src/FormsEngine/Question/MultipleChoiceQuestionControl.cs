/*
 * Renders a multiple choice question as a div of radio inputs, one for each option in the
 * question's option set, after the shared heading and instructions markup. The div holds the
 * question attributes and the current answer id as defaultValue, while each radio carries its own
 * checked state.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class MultipleChoiceQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            stringBuilder.Append(string.Format("<div id=\"{0}\" label=\"{1}\" class=\"radio-group-control\" {2}{3}{4} cwtype=\"multiplechoice\" {5}  defaultValue=\"{6}\" {7}{8}{9}>", question.Identifier, questionText, question.AppendRequired, question.AppendReadonly, question.AppendHidden, question.AppendQuestionType, question.IdAnswer, question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));

            // Every radio uses the question identifier as its name, so the browser allows only one
            // to be chosen; an empty option list gives an empty div.
            foreach (var option in question.OptionSetValues)
            {
                // Each input id joins the identifier and the option id, so question q1 with option
                // 7 gives q1_7, and the label points back to that id.
                stringBuilder.Append("<input class=\"form-control\" name=\"" + question.Identifier + "\" id=\"" + question.Identifier + "_" + option.Id + "\" type=\"radio\" value=\"" + option.Id + "\" " + (question.ReadOnly ? "disabled" : string.Empty));
                // The checked state comes from each option's Selected flag, not from a comparison
                // with IdAnswer.
                if (option.Selected) stringBuilder.Append(" checked");

                // nw and dw are written only when the option has an integer or decimal value.
                var integerValue = option.OptionIntegerValue.IsNotEmpty() ? string.Format(" nw=\"{0}\"", option.OptionIntegerValue) : string.Empty;
                var decimalValue = option.OptionDecimalValue.IsNotEmpty() ? string.Format(" dw=\"{0}\"", option.OptionDecimalValue) : string.Empty;
                stringBuilder.Append(" " + integerValue + " " + decimalValue + " ");
                stringBuilder.Append("/>");
                stringBuilder.Append("<label for=\"" + question.Identifier + "_" + option.Id + "\">" + System.Net.WebUtility.HtmlEncode(option.Text) + "</label><br>");
            }
            stringBuilder.Append("</div>");
            return stringBuilder.ToString();
        }
    }
}
