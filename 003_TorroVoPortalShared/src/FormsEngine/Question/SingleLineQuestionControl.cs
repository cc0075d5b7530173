/*
 * Renders a single-line question as a mosaic-text-input after the shared heading and instructions
 * markup. The input is limited by the question's MaxLength and filled with the stored text answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;
using System.Net;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class SingleLineQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            // Encoding stops quotes and angle brackets in the answer from ending the value
            // attribute; null or empty gives an empty value.
            var answer = string.IsNullOrEmpty(question.TextAnswer) ? string.Empty : WebUtility.HtmlEncode(question.TextAnswer);
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            // A single question labels the input with the section question's text, otherwise with
            // the question's own text.
            var questionText = WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            // The encoded answer fills both defaultvalue and value, and a read-only question gets
            // disabled as well as AppendReadonly.
            stringBuilder.AppendLine(string.Format("<mosaic-text-input class=\"singleline-control\" label=\"{0}\" id=\"{1}\" {2} {3}{4}{5} maxlength=\"{6}\" defaultvalue=\"{7}\" value=\"{8}\" name=\"{9}\" block cwtype=\"input\" {10}{11}{12}{13}>", questionText, question.Identifier, question.ReadOnly ? " disabled " : "", question.AppendRequired, question.AppendReadonly, question.AppendHidden,
                                                    question.MaxLength, answer, answer, question.Identifier, question.AppendQuestionType, question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));
            stringBuilder.AppendLine("</mosaic-text-input>");
            return stringBuilder.ToString();
        }
    }
}
