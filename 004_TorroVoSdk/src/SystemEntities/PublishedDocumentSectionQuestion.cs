using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ClientSide copy of the DocumentSectionQuestion entities with all the required labels and properties.
    /// </summary>
    public class PublishedDocumentSectionQuestion
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public DocumentSectionQuestion Properties { get; set; }
        /// <summary>
        /// Gets or sets the localized question text.
        /// </summary>
        /// <value>
        /// The localized question text.
        /// </value>
        public string LocalizedQuestionText { get; set; }
    }
}
