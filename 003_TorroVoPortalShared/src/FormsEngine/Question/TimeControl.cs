/*
 * Renders a time question as a mosaic-datetime-picker in time mode with a clock icon, after the
 * shared heading and instructions markup. It uses the question setting's time format and the
 * stored time answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class TimeControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));
            // A single question labels the picker with the section question's text, otherwise with
            // the question's own text; either is HTML-encoded.
            var questionText = System.Net.WebUtility.HtmlEncode(isSingleQuestion ? sectionQuestion.QuestionText : question.QuestionText);
            // questionSetting is read here for TimeFormat and AppendTimeFormat, so it must not be
            // null for this control. TimeAnswer fills both defaultValue and value.
            stringBuilder.AppendLine("<mosaic-datetime-picker class=\"time-control\" label=\"" + questionText + "\" id=\"" + question.Identifier + "\" " + (question.ReadOnly ? " disabled " : "") + " " +
                                     question.AppendRequired + question.AppendReadonly + question.AppendHidden + 
                                     " display-format=\"" + questionSetting.TimeFormat + "\"" + questionSetting.AppendTimeFormat + " time manual prepend icon=\"clock\"  defaultValue=\"" + question.TimeAnswer +
                                     "\" value=\"" + question.TimeAnswer + "\" name=\"" + question.Identifier + "\" block cwtype=\"time\" " + question.AppendQuestionType + question.AppendQuestionIdentifier + question.AppendRowId + question.AppendBaseIdentifier + ">");
            stringBuilder.AppendLine("</mosaic-datetime-picker>");
            return stringBuilder.ToString();
        }
    }
}
