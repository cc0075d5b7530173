/*
 * Wraps a list of question nodes so that a section can hold several separate question blocks.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson
{
    [ExcludeFromCodeCoverage]
    public class SectionQuestionDisplayJson
    {
        public SectionQuestionDisplayJson()
        {
        }

        public List<QuestionDisplayJson> Questions { get; set; }
    }
}
