/*
 * Contract for turning one question display node into JSON, with a flag that lets implementations
 * skip AI-excluded questions.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.AssessmentJson.GroupControls
{
    internal interface IGroupControl
    {
        QuestionDisplayJson ToJson(QuestionDisplay groupDisplay, bool filterAI);
    }
}
