using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Published widget template
    /// </summary>
    [DataContract]
    public class PublishedWebsiteWidget
    {
        /// <summary>
        /// Initialise
        /// </summary>
        public PublishedWebsiteWidget()
        {
        }

        /// <summary>
        /// id
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// name
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
