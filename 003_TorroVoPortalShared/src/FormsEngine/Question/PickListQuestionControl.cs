/*
 * Renders a pick list question as a mosaic-select-input with one option element for each entry in
 * the option set, after the shared heading and instructions markup. The stored answer id decides
 * which option is selected. If none matches, the stored answer text can be added as an extra
 * selected option after the loop.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;
using System.Linq;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class PickListQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);
            
            // A null IdAnswer formats as an empty defaultValue; otherwise it carries the answer id
            // as it stands.
            stringBuilder.AppendLine(string.Format("<mosaic-select-input direction=\"down\" class=\"picklist-control\" label=\"{0}\" id=\"{1}\" {2} {3}{4}{5} name=\"{6}\" block placeholder=\"--- Please Select ---\" cwtype=\"picklist\" {7}  defaultValue=\"{8}\" {9}{10}{11}>", questionText, question.Identifier, question.ReadOnly ? " disabled " : "", question.AppendRequired, question.AppendReadonly, question.AppendHidden, question.Identifier,
                                                                                    question.AppendQuestionType,question.IdAnswer, question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));
            // Set once an option matches the answer id, so a stored answer missing from the list
            // is added after the loop.
            var foundSelected = false;
            // Each option is written in list order, and the match flag accumulates across the
            // loop.
            foreach (var option in question.OptionSetValues)
            {
                // nw and dw attributes appear only for options with an integer or decimal value.
                var integerValue = option.OptionIntegerValue.IsNotEmpty() ? string.Format(" nw=\"{0}\"", option.OptionIntegerValue) : string.Empty;
                var decimalValue = option.OptionDecimalValue.IsNotEmpty() ? string.Format(" dw=\"{0}\"", option.OptionDecimalValue) : string.Empty;
                // A match compares IdAnswer.ToString() with the option id as exact text, so both
                // must be formatted alike; with IdAnswer null, no option is selected.
                stringBuilder.AppendLine("<option value=\"" + option.Id + "\"" + (question.IdAnswer != null && question.IdAnswer.ToString() == option.Id ? " selected" : string.Empty) + integerValue + decimalValue + ">" + System.Net.WebUtility.HtmlEncode(option.Text) + "</option>");
                foundSelected |= question.IdAnswer != null && question.IdAnswer.ToString() == option.Id;
            }
            // Ensure existing answer is included in list (even if removed from active)
            if (!foundSelected && question.OptionSetValues.Count > 0 && question.TextAnswer.IsNotEmpty())
            {
                // No option carries the answer id, so the stored answer text is shown instead.
                stringBuilder.AppendLine(string.Format("<option value=\"{0}\" selected>{1}</option>", question.IdAnswer, System.Net.WebUtility.HtmlEncode(question.TextAnswer)));
            }

            // If the option set is empty, the select closes with no options even when an answer is
            // stored, because the fallback also needs a non-empty list.
            stringBuilder.AppendLine("</mosaic-select-input>");
            return stringBuilder.ToString();
        }
    }
}
