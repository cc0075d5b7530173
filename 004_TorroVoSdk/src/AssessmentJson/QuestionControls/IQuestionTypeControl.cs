/*
 * Contract for writing one question type's answer into a JSON node whose text fields are already
 * filled.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    internal interface IQuestionTypeControl
    {
        void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay);
    }
}
