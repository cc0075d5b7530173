/*
 * Converts a single standalone question into JSON. It picks the converter for the question's type,
 * copies the text and comments, and then lets that converter fill in Answer. The filterAI flag is
 * not consulted here.
 */
using TorroVo.Sdk.AssessmentJson.QuestionControls;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.GroupControls
{
    [ExcludeFromCodeCoverage]
    internal class QuestionControl : IGroupControl
    {
        public QuestionDisplayJson ToJson(QuestionDisplay groupDisplay, bool filterAI)
        {
            var questionTypeControl = QuestionControlFactory.GetFactory(groupDisplay.QuestionType);
            // Unsupported question types produce no node at all, rather than a node with no
            // answer.
            if (questionTypeControl == null)
                return null;

            var questionDisplayJson = new QuestionDisplayJson
            {
                Question = groupDisplay.QuestionText,
                SubQuestion = groupDisplay.SubHeading,
                Comments = groupDisplay.Comments
            };

            questionTypeControl.ToJson(groupDisplay, questionDisplayJson);

            // A question with neither an answer nor comments is dropped by returning null, so
            // callers must tolerate null results.
            if (questionDisplayJson.Answer.IsEmpty() && questionDisplayJson.Comments.IsEmpty())
                return null;

            return questionDisplayJson;
        }
    }
}
