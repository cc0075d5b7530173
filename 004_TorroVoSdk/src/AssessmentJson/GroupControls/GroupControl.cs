/*
 * Turns a group-level question display into a JSON node that carries only the heading and
 * subheading text. The filterAI flag is ignored, and no answer, comments or child questions are
 * set.
 */
using TorroVo.Sdk.SystemEntities;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.GroupControls
{
    [ExcludeFromCodeCoverage]
    internal class GroupControl : IGroupControl
    {
        public QuestionDisplayJson ToJson(QuestionDisplay groupDisplay, bool filterAI)
        {
            return new QuestionDisplayJson
            {
                Question = groupDisplay.QuestionText,
                SubQuestion = groupDisplay.SubHeading
            };
        }
    }
}
