/*
 * Serializable summary of one business object in a multi-lookup: id, singular and plural names,
 * icon and a default flag. DisplayOrder is marked IgnoreDataMember, so it stays out of the
 * serialized form.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MultilookupBusinessObject
    {
        [DataMember]
        public bool Default { get; set; }
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string PluralName { get; set; }
        [DataMember]
        public string Icon { get; set; }
        [IgnoreDataMember]
        public int DisplayOrder { get; set; }
    }

}
