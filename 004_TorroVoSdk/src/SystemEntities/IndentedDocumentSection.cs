/*
 * A data-contract entry for one section of an indented document. It holds the section's id, plain
 * and localized names, identifier, Level, optional parent section id, and whether it can be
 * printed individually.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class IndentedDocumentSection
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string SectionName { get; set; }
        [DataMember]
        public string LocalizedSectionName { get; set; }
        [DataMember]
        public string SectionIdentifier { get; set; }
        [DataMember]
        public int Level { get; set; }
        [DataMember]
        public bool? CanPrintThisIndividually { get; set; }
        [DataMember]
        public Guid? ParentSectionId { get; set; }
    }
}
