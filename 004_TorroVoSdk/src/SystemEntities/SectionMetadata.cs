using System.Collections.Generic;
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A section metadata object.
    /// </summary>
    public class SectionMetadata
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionMetadata"/> class.
        /// </summary>
        public SectionMetadata()
        {
            // The setter is private, so this list is the only instance and callers add to it in
            // place.
            this.SectionQuestions = new List<SectionQuestionMetadata>();
        }

        /// <summary>
        /// Gets or sets the section properties.
        /// </summary>
        /// <value>
        /// The section properties.
        /// </value>
        public DocumentSection SectionProperties { get; set; }
        /// <summary>
        /// Gets the section questions.
        /// </summary>
        /// <value>
        /// The section questions.
        /// </value>
        public List<SectionQuestionMetadata> SectionQuestions { get;  private set; }
    }
}
