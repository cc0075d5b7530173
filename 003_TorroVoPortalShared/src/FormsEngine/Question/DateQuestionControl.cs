/*
 * Renders a date or date-and-time question as a mosaic-datetime-picker, placed after the shared
 * label block and instructions alert. ShowDateAndTime decides which answer field is read, which
 * CSS class is used, and how the display-format attribute is built from the question settings.
 */
using System;

using System.Net;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class DateQuestionControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var html = new StringBuilder();

            // For the DateQuestion type, the stored answer is parsed with DateTime.Parse under the
            // current culture and rewritten as yyyy-MM-dd for defaultValue, so the stored text
            // must be parseable. The value attribute still receives the stored text unchanged.
            var dateAnswer = question.ShowDateAndTime ? question.DateAndTimeAnswer : question.DateAnswer;
            if (question.QuestionType == Enums.PortalQuestionType.DateQuestion && dateAnswer != null)
                dateAnswer = DateTime.Parse(dateAnswer).ToString("yyyy-MM-dd");

            html.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            html.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier,
                        sectionQuestion.ShowInstructions, sectionQuestion.Instructions,
                        sectionQuestion.DisplayExpandedInstructions, null));

            var questionText = WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);
            // The built string already opens with the quote for display-format. For example, date
            // and time with DateFormat dd/MM/yyyy, TimeFormat HH:mm and a 24-hour clock yields
            // display-format="dd/MM/yyyy HH:mm" time-24hr, while date only yields
            // display-format="dd/MM/yyyy" date.
            var displayFormat = question.ShowDateAndTime ? "\"" + questionSetting.DateFormat + " " + questionSetting.TimeFormat + "\"" + questionSetting.AppendTimeFormat + " " : "\"" + questionSetting.DateFormat + "\" date";

            html.AppendLine("<mosaic-datetime-picker class=" + (question.ShowDateAndTime ? "\"datetime-control\"" : "\"date-control\"") + " label=\"" + questionText + "\" id=\"" + question.Identifier + "\" " + (question.ReadOnly ? " disabled " : "") + " " + question.AppendRequired + question.AppendHidden + " display-format=" + displayFormat + " manual prepend icon=\"calendar\" defaultValue=\"" +
                            WebUtility.HtmlEncode(dateAnswer) + "\" value=\"" + WebUtility.HtmlEncode(question.ShowDateAndTime ? question.DateAndTimeAnswer : question.DateAnswer) + "\" " + "name=\"" + question.Identifier + "\" block cwtype=\"date\" " + question.AppendQuestionType + question.AppendQuestionIdentifier + question.AppendRowId + question.AppendBaseIdentifier + "> ");
            html.AppendLine("</mosaic-datetime-picker>");
            return html.ToString();
        }
    }
}
