/*
 * A data contract for a named section of a document, with a text identifier and the id of its
 * document.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities.WordAddIn
{
    [DataContract]
    public class DocumentSection
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public Guid DocumentId { get; set; }
    }
}
