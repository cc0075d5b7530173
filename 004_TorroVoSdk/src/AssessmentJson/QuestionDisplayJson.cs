/*
 * One node of exported question JSON: heading text, answer and comments, plus Questions for nested
 * children. Sub-group nodes fill Questions, while leaf questions leave it null.
 */
using LorvoVia.Foundation.Extensions;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson
{
    [ExcludeFromCodeCoverage]
    public class QuestionDisplayJson
    {
        public string Question { get; set; }

        public string SubQuestion { get; set; }

        public string Answer { get; set; }

        public string Comments { get; set; }

        public List<QuestionDisplayJson> Questions { get; set; }

        public QuestionDisplayJson()
        {
        }
    }
}
