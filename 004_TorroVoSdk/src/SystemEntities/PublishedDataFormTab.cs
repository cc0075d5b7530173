/*
 * Serializable layout of one data form tab. It holds up to three columns of sections with optional
 * widths, plus visibility and label settings. AddSection builds a section and always places it in
 * the first column.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDataFormTab
    {
        /// <summary>
        /// The three column lists are created here so that AddSection and serializers can add to
        /// them without null checks.
        /// </summary>
        public PublishedDataFormTab()
        {
            Column1Sections = new List<PublishedDataFormSection>();
            Column2Sections = new List<PublishedDataFormSection>();
            Column3Sections = new List<PublishedDataFormSection>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid DataFormId { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public TabLayout Layout { get; set; }

        [DataMember]
        public bool Visible { get; set; }

        /// <summary>
        /// The widths are nullable and are not checked against Layout here.
        /// </summary>
        [DataMember]
        public int? Column1Width { get; set; }

        [DataMember]
        public int? Column2Width { get; set; }

        [DataMember]
        public int? Column3Width { get; set; }

        [DataMember]
        public bool ShowLabel { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public List<PublishedDataFormSection> Column1Sections { get; set; }

        [DataMember]
        public List<PublishedDataFormSection> Column2Sections { get; set; }

        [DataMember]
        public List<PublishedDataFormSection> Column3Sections { get; set; }

        /// <summary>
        /// Internal and without DataMember, so it is not part of the serialized tab.
        /// </summary>
        internal Guid? LabelId { get; set; }
        /// <summary>
        /// Creates a section that is visible and shows its label, with a two-column layout unless
        /// another layout is passed, then appends it to Column1Sections whatever the tab's Layout
        /// is. It returns that section so the caller can fill it further.
        /// </summary>
        internal PublishedDataFormSection AddSection(string uniqueName, string label, int displayOrder, SectionLayout layout = SectionLayout.TwoColumns)
        {
            var section = new PublishedDataFormSection()
            {
                UniqueName = uniqueName,
                Visible = true,
                Layout = layout,
                ShowSectionLabel = true,
                Label = label,
            };
            Column1Sections.Add(section);
            return section;
        }
    }
}
