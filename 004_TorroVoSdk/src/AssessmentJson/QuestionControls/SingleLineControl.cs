/*
 * Copies the single-line text answer verbatim, giving the same output as the paragraph converter
 * for a different question type.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class SingleLineControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = questionDisplay.Answer;
        }
    }
}
