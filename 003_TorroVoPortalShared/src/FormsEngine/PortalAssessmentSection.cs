/*
 * Describes one section of an assessment form as a data contract, with display settings for its
 * label and instructions and the questions it holds. Sections nest through the Sections list, so a
 * form is a tree. HierarchyLevel is stored as its own value and is not computed from that nesting.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentSection
    {
        [DataMember(EmitDefaultValue = false)]
        public string Identifier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Label { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool ShowLabel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int HierarchyLevel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Instructions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowInstructions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool DisplayExpandedInstructions { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public bool CanEdit { get; set; }

        /// <summary>
        /// Either list may be missing from the payload, since EmitDefaultValue is false; it then
        /// reads back as null, so walking the tree needs null checks at every level.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<PortalAssessmentSection> Sections { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<PortalAssessmentSectionQuestion> SectionQuestions { get; set; }
    }
}
