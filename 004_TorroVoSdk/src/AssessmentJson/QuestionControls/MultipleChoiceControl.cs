/*
 * Takes the label of the first checked radio option as the answer. A null list or no checked
 * option yields a null Answer.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class MultipleChoiceControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = questionDisplay.RadioList?.FirstOrDefault(x => x.Checked)?.Label;
        }
    }
}
