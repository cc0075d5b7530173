/*
 * Renders a paragraph question as a multi-line mosaic-textarea after the shared heading and
 * instructions markup. The textarea is limited by the question's MaxLength and filled with the
 * stored text answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;
using System.Net;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class ParagraphQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            // The answer is HTML-encoded because it is placed inside attribute quotes; null or
            // empty gives an empty value.
            var answer = string.IsNullOrEmpty(question.TextAnswer) ? string.Empty : WebUtility.HtmlEncode(question.TextAnswer);
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));            
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));
            
            // A single question shows the section question's text as the label, otherwise the
            // question's own text.
            var questionText = WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);
            // The encoded answer is used twice, as defaultValue and value, and a read-only
            // question also gets disabled.
            stringBuilder.AppendLine(string.Format("<mosaic-textarea class=\"multiline-control\" label=\"{0}\" id=\"{1}\" {2} {3}{4}{5} maxlength=\"{6}\" defaultValue=\"{7}\" value=\"{8}\" name=\"{9}\" block cwtype=\"input\" {10}{11}{12}{13}>", questionText, question.Identifier, question.ReadOnly ? " disabled " : "", question.AppendRequired, question.AppendReadonly, question.AppendHidden, 
                                                    question.MaxLength, answer, answer, question.Identifier, question.AppendQuestionType, question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));            
            stringBuilder.AppendLine("</mosaic-textarea>");           
            return stringBuilder.ToString();
        }
    }
}
