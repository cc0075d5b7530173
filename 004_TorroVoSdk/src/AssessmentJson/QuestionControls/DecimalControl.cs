/*
 * Copies a decimal answer as text using the default ToString, which follows the current culture's
 * number format. An absent value leaves Answer unset.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class DecimalControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            if (questionDisplay.DecimalAnswer.HasValue)
                jsonDisplay.Answer = questionDisplay.DecimalAnswer.Value.ToString();
        }
    }
}
