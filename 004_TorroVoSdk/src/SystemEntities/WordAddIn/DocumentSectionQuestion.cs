/*
 * A data contract for a named question inside a document section, with a text identifier and the
 * id of its section.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities.WordAddIn
{
    [DataContract]
    public class DocumentSectionQuestion
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public Guid DocumentSectionId { get; set; }
    }
}
