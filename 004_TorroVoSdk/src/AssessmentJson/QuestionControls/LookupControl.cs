/*
 * Uses the stored answer name as the lookup answer, but only when a lookup object id is present.
 * Otherwise Answer stays unset.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class LookupControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            if (questionDisplay.LookupObjectId.HasValue == false)
                return;

            jsonDisplay.Answer = questionDisplay.AnswerName;
        }
    }
}
