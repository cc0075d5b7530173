/*
 * Copies a numeric answer as text using the default ToString. When no value is present, Answer
 * keeps whatever it already held.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class NumericControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            if (questionDisplay.NumericAnswer.HasValue)
                jsonDisplay.Answer = questionDisplay.NumericAnswer.Value.ToString();
        }
    }
}
