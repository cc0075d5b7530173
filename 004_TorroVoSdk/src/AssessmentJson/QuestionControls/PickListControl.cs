/*
 * Resolves a pick-list answer, which is stored as an option id, to that option's display text.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class PickListControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = GetSelectedOptionText(questionDisplay);
        }

        private static string GetSelectedOptionText(QuestionDisplay questionDisplay)
        {
            // Ids are compared ignoring case under the invariant culture, and the first matching
            // option wins. If no option matches, the method returns null and the answer is left
            // null.
            foreach (var option in questionDisplay.PickListValues)
                if (option.OptionId.Equals(questionDisplay.Answer, StringComparison.InvariantCultureIgnoreCase))
                    return option.OptionText;

            return null;
        }
    }
}
