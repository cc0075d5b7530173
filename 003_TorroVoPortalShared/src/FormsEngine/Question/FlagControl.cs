/*
 * Renders a flag question as a compact mosaic-alert element after the shared heading and
 * instructions markup. The alert's color comes from the question's flag type, and the question
 * text is shown as a paragraph inside it.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class FlagControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            // A single question shows the section question's text, otherwise the question's own
            // text; either is HTML-encoded before it is written into the element.
            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            // The alert holds no input, so it carries no value, required or readonly attribute.
            stringBuilder.AppendLine("<mosaic-alert color=\"" +  question.AppendFlagType + "\" compact id=\"" + question.Identifier + "\" " + question.AppendHidden + " name=\"" + question.Identifier + "\" cwtype=\"label\" " + question.AppendQuestionType + question.AppendQuestionIdentifier + question.AppendRowId + question.AppendBaseIdentifier + ">");
            stringBuilder.AppendLine("<p>" + questionText + "</p>");
            stringBuilder.AppendLine("</mosaic-alert >");
            return stringBuilder.ToString();
        }
    }
}
