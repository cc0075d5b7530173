/*
 * Renders a decimal question as a mosaic-number-input with min, max, precision and the current
 * answer, placed after the shared label block and instructions alert. The answer is formatted with
 * the DecimalFormat extension at the question's precision, which defaults to two places, in the
 * culture named by the settings.
 */
using System.Globalization;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class DecimalQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var html = new StringBuilder();

            // When the limit strings are null or empty, the bounds stay at decimal.MinValue and
            // decimal.MaxValue. They are then written to the min and max attributes as those full
            // values, turned to text with the thread's current culture.
            decimal minValDecimal = decimal.MinValue;
            decimal maxValDecimal = decimal.MaxValue;
            if (!string.IsNullOrEmpty(question.MinValueDecimal))
            {
                decimal.TryParse(question.MinValueDecimal, out minValDecimal);
            }

            if (!string.IsNullOrEmpty(question.MaxValueDecimal))
            {
                decimal.TryParse(question.MaxValueDecimal, out maxValDecimal);
            }

            // The CultureInfo is built only when an answer exists, so CurrentCulture must then
            // name a valid culture. For example, 3.5 at precision 2 is formatted with 0.00 to give
            // 3.50, or 3,50 under a culture that uses a decimal comma.
            var answer = question.DecimalAnswer.HasValue ? question.DecimalAnswer.Value.ToString(question.DecimalPrecision.GetValueOrDefault(2).DecimalFormat(), new CultureInfo(questionSetting.CurrentCulture)) : string.Empty;

            html.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));

            html.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier,
                        sectionQuestion.ShowInstructions, sectionQuestion.Instructions,
                        sectionQuestion.DisplayExpandedInstructions, null));

            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);

            html.AppendLine("<mosaic-number-input class=\"decimal-control\" label=\"" + questionText + "\" id=\"" + question.Identifier + "\" " + (question.ReadOnly ? " disabled " : "") + " " + question.AppendRequired + question.AppendReadonly + question.AppendHidden + " min=\"" + minValDecimal + "\" " +
                            "max=\"" + maxValDecimal + "\" value=\"" + answer + "\" defaultValue=\"" + answer + "\" name=\"" + question.Identifier + "\" block precision=\"" + question.DecimalPrecision.GetValueOrDefault(2) + "\" cwtype=\"input\" " +
                            question.AppendQuestionType + question.AppendQuestionIdentifier + question.AppendRowId + question.AppendBaseIdentifier + ">");
            html.AppendLine("</mosaic-number-input>");

            return html.ToString();
        }
        /// <summary>
        /// Builds a custom numeric format with a given number of zeros after the point, by padding
        /// "0." to precision plus two characters. For example, 2 gives 0.00, and 0 leaves "0."
        /// unchanged. Precision below -2 gives a negative width, and PadRight then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string DecimalFormat(this int precision)
        {
            return "0.".PadRight(precision + 2, '0');
        }
    }
}
