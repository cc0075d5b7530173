/*
 * Top-level JSON shape for an exported document: its name and the ordered list of section display
 * objects beneath it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson
{
    [ExcludeFromCodeCoverage]
    public class DocumentDisplayJson
    {
        public DocumentDisplayJson()
        {
        }

        public string Name { get; set; }
        public List<SectionDisplayJson> Sections { get; set; }
    }
}
