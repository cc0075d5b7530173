/*
 * Copies the free-text answer straight into the JSON node, so null or empty text passes through
 * unchanged.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class ParagraphControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = questionDisplay.Answer;
        }
    }
}
