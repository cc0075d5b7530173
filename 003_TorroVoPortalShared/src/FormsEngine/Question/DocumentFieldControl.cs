/*
 * Renders a read-only document field question as HTML: the shared heading and instructions markup
 * from HtmlHelper, then a label-type span that shows the stored text answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class DocumentFieldControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            // The answer is HTML-encoded before it goes between the span tags; null or empty text
            // gives an empty span.
            var answer = string.IsNullOrEmpty(question.TextAnswer) ? string.Empty : System.Net.WebUtility.HtmlEncode(question.TextAnswer);
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));
            // The span's id and name both take the question identifier.
            stringBuilder.AppendLine("<span class=\"cmsfield-control\" id=\"" + question.Identifier + "\" " + question.AppendHidden + " name=\"" + question.Identifier + "\" cwtype=\"label\" " + question.AppendQuestionIdentifier + ">" + answer + "</span>");
            return stringBuilder.ToString();
        }
    }
}
