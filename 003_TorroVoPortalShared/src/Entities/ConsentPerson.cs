/*
 * Data contract linking a person to a consent by the two ids, with the person's display name and
 * flags for whether the link is current and whether the consent is partial.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ConsentPerson
    {
        [DataMember]
        public Guid ConsentId
        {
            get;
            set;
        }
        [DataMember]
        public Guid PersonId
        {
            get;
            set;
        }
        [DataMember]
        public string Name
        {
            get;
            set;
        }
        [DataMember]
        public bool Current
        {
            get;
            set;
        }
        [DataMember]
        public bool IsPartialConsent
        {
            get;
            set;
        }
    }
}
