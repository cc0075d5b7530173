/*
 * One choice within a multi-select answer: the option's id and whether it is checked.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalMultiResponseAnswer
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool Checked { get; set; }
    }
}
