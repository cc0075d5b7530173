/*
 * Builds a JSON node for a sub-group heading and nests under it each child question that yields
 * content. Each child goes through the same steps as a standalone question: an optional AI filter,
 * a type-specific converter, and an empty check. The sub-group node itself is returned even when
 * none of its children survive.
 */
using TorroVo.Sdk.AssessmentJson.QuestionControls;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.GroupControls
{
    [ExcludeFromCodeCoverage]
    internal class SubGroupControl : IGroupControl
    {
        public QuestionDisplayJson ToJson(QuestionDisplay groupDisplay, bool filterAI)
        {
            var subGroupDisplayJson = new QuestionDisplayJson
            {
                Question = groupDisplay.QuestionText,
                SubQuestion = groupDisplay.SubHeading
            };

            foreach (var sectionQuestion in groupDisplay.Questions)
            {
                // With filterAI set, children flagged ExcludeFromAI are skipped. A missing
                // QuestionIdentifier counts as not excluded, because the null-conditional yields
                // null, which is not equal to true.
                if (filterAI && sectionQuestion.QuestionIdentifier?.ExcludeFromAI == true)
                    continue;

                var questionTypeControl = QuestionControlFactory.GetFactory(sectionQuestion.QuestionType);
                if (questionTypeControl == null)
                    continue;

                var questionDisplayJson = new QuestionDisplayJson
                {
                    Question = sectionQuestion.QuestionText,
                    SubQuestion = sectionQuestion.SubHeading,
                    Comments = sectionQuestion.Comments
                };

                questionTypeControl.ToJson(sectionQuestion, questionDisplayJson);
                // Children with both answer and comments empty are left out rather than added as
                // blank entries.
                if (questionDisplayJson.Answer.IsEmpty() && questionDisplayJson.Comments.IsEmpty())
                    continue;

                // The list is created lazily, so a sub-group with no kept children ends up with
                // Questions null instead of an empty list.
                if (subGroupDisplayJson.Questions == null)
                    subGroupDisplayJson.Questions = new List<QuestionDisplayJson>();
                subGroupDisplayJson.Questions.Add(questionDisplayJson);
            }

            return subGroupDisplayJson;
        }
    }
}
