/*
 * A named section of the exported document that holds its question blocks and any nested
 * subsections, which can themselves nest further.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson
{
    [ExcludeFromCodeCoverage]
    public class SectionDisplayJson
    {
        public SectionDisplayJson()
        {
        }

        public string Name { get; set; }

        public List<SectionQuestionDisplayJson> SectionQuestions { get; set; }

        public List<SectionDisplayJson> SubSections { get; set; }
    }
}
