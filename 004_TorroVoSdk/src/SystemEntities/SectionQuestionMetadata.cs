using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A section question metadata object.
    /// </summary>
    public class SectionQuestionMetadata
    {
        /// <summary>
        /// Gets or sets the section question properties.
        /// </summary>
        /// <value>
        /// The section question properties.
        /// </value>
        public DocumentSectionQuestion SectionQuestionProperties { get; set; }

        /// <summary>
        /// Gets or sets the question.
        /// </summary>
        /// <value>
        /// The question.
        /// </value>
        public QuestionMetadata Question { get; set; }
    }
}
