using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Data contract sent to clients describing a published website file by id, name and file type.
    /// </summary>
    [DataContract()]
    public class PublishedWebsiteResourceFile
    {
        #region Public Properties

        /// <summary>
        /// Get or sets Id
        /// </summary>
        [DataMember()]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        [DataMember()]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets type of file
        /// </summary>
        [DataMember()]
        public WebsiteFileType FileType { get; set; }

        #endregion
    }
}
