using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ClientSide copy of the DocumentSection entities with all the required labels and properties.
    /// </summary>
    public class PublishedDocumentSection
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public DocumentSection Properties { get; set; }
        /// <summary>
        /// Gets or sets the name of the localized section.
        /// </summary>
        /// <value>
        /// The name of the localized section.
        /// </value>
        public string LocalizedSectionName { get; set; }
        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>
        /// The level.
        /// </value>
        public int Level { get; set; }
        /// <summary>
        /// Gets or sets the questions.
        /// </summary>
        /// <value>
        /// The questions.
        /// </value>
        public List<PublishedDocumentSectionQuestion> Questions { get; set; }
    }
}
