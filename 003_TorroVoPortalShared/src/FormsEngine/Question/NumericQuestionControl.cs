/*
 * Renders a numeric question as a mosaic-number-input element after the shared heading and
 * instructions markup. The element carries the question's min and max bounds and its stored
 * numeric answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class NumericQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();

            // With no bound set, the full int range is used, so the element gets min="-2147483648"
            // and max="2147483647".
            int minNumeric = int.MinValue;
            int maxNumeric = int.MaxValue;

            if (!string.IsNullOrEmpty(question.MinValueNumeric))
            {
                // TryParse writes 0 when parsing fails, so a bound that is not a whole number,
                // such as "1.5" or "abc", becomes 0 rather than the int limit.
                int.TryParse(question.MinValueNumeric, out minNumeric);
            }
            if (!string.IsNullOrEmpty(question.MaxValueNumeric))
            {
                int.TryParse(question.MaxValueNumeric, out maxNumeric);
            }
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));

            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);
            // The answer fills both defaultValue and value, and a read-only question gets a
            // disabled attribute as well as AppendReadonly.
            stringBuilder.AppendLine(string.Format("<mosaic-number-input class=\"numeric-control\" label=\"{0}\" id=\"{1}\" {2} {3}{4}{5} min=\"{6}\" max=\"{7}\" defaultValue=\"{8}\" value=\"{9}\" name=\"{10}\" block cwtype=\"input\" {11}{12}{13}{14}>", questionText, question.Identifier, question.ReadOnly ? " disabled " : "", question.AppendRequired, question.AppendReadonly, question.AppendHidden, 
                                                    minNumeric, maxNumeric, question.NumericAnswer, question.NumericAnswer, question.Identifier, question.AppendQuestionType, question.AppendQuestionIdentifier, question.AppendRowId, question.AppendBaseIdentifier));
            stringBuilder.AppendLine("</mosaic-number-input>");        
            return stringBuilder.ToString();
        }
    }
}
