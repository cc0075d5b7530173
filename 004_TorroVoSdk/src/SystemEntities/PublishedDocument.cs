using System.Collections.Generic;
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ClientSide copy of the Document entities with all the required labels and properties.
    /// </summary>
    public class PublishedDocument
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public Document Properties { get; set; }
        /// <summary>
        /// Gets or sets the name of the localized document.
        /// </summary>
        /// <value>
        /// The name of the localized document.
        /// </value>
        public string LocalizedDocumentName { get; set; }
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public DocumentCategory Category { get; set; }
        /// <summary>
        /// Gets or sets the sections.
        /// </summary>
        /// <value>
        /// The sections.
        /// </value>
        public List<PublishedDocumentSection> Sections { get; set; }
    }
}
