/*
 * Renders a multi-select checklist question as a mosaic-select-input element, placed after the
 * shared label block and instructions alert. The ids of the pre-selected options are joined into
 * the defaultValue attribute, and each option also carries its own selected flag. If no option is
 * marked selected but a text answer exists, one extra selected option is added from IdAnswer and
 * TextAnswer.
 */
using System.Linq;
using System.Net;
using System.Text;
using TorroVo.Portal.Shared.Extensions;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class CheckListQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var html = new StringBuilder();

            // Joins the ids of the selected options with commas. With none selected the result is
            // null, which string concatenation writes as an empty defaultValue. OptionSetValues
            // must not be null here, because Any is called on it.
            var validValues = question.OptionSetValues.Any(x => x.Selected) ? string.Join(",", question.OptionSetValues.Where(z => z.Selected).Select(i => i.Id.ToString())) : null;

            html.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            html.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier,
                        sectionQuestion.ShowInstructions, sectionQuestion.Instructions,
                        sectionQuestion.DisplayExpandedInstructions, null));

            // The label attribute uses the section question's text for a single question and the
            // question's own text otherwise, matching the choice made by AppendSingleOrMultiple.
            var questionText = WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            html.AppendLine("<mosaic-select-input multiple class=\"picklist-control\" label=\"" + questionText + "\" id=\"" + question.Identifier + "\" " + (question.ReadOnly ? " disabled " : "") + " " + question.AppendRequired + question.AppendReadonly + question.AppendHidden + " name=\"" +
                            question.Identifier + "\" block placeholder=\"--- Please Select ---\" cwtype=\"checklist\" " + question.AppendQuestionType + "  defaultValue=\"" + validValues + "\" " + question.AppendQuestionIdentifier + question.AppendRowId + question.AppendBaseIdentifier + ">");
            var hasSelected = false;
            foreach (var option in question.OptionSetValues)
            {
                html.AppendLine("<option value=\"" + option.Id + "\" " + (option.Selected ? " selected " : string.Empty) + ">" + WebUtility.HtmlEncode(option.Text) + "</option>");

                if (option.Selected)
                {
                    hasSelected = true;
                }
            }

            // The fallback option is added only when the list has options and none of them is
            // selected. An empty option list gets no extra option, even when a text answer exists.
            if (!hasSelected && question.OptionSetValues.Count > 0)
            {
                if (question.TextAnswer.IsNotEmpty())
                {
                    html.AppendLine(string.Format("<option value=\"{0}\" selected>{1}</option>", question.IdAnswer, WebUtility.HtmlEncode(question.TextAnswer)));
                }
            }

            html.AppendLine("</mosaic-select-input>");

            return html.ToString();
        }
    }
}
