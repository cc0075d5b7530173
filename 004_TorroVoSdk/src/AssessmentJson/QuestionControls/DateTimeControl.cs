/*
 * Formats a date question's answer, using the date-and-time value when ShowDateAndTime is set and
 * the date-only value otherwise. A missing value leaves Answer unset.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class DateTimeControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            if (questionDisplay.ShowDateAndTime)
            {
                if (questionDisplay.DateAndTimeAnswer.HasValue)
                    jsonDisplay.Answer = questionDisplay.DateAndTimeAnswer.Value.ToString("yyyy-MM-ddTHH:mm:ssZ");
            }

            if (questionDisplay.ShowDateAndTime == false)
            {
                // Date-only answers use the four-digit year, then the two-digit month, then the
                // two-digit day.
                if (questionDisplay.DateAnswer.HasValue)
                    jsonDisplay.Answer = questionDisplay.DateAnswer.Value.ToString("yyyy-MM-dd");
            }
        }
    }
}
