/*
 * Uses the label of the first checked radio option as the answer, so a question with nothing
 * checked exports a null Answer.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class TrueFalseControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = questionDisplay.RadioList.FirstOrDefault(x => x.Checked)?.Label;
        }
    }
}
