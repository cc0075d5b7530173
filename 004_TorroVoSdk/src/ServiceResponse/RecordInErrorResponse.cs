/*
 * Lists the names of disabled business objects; [XmlIgnore] keeps the member out of XmlSerializer
 * output, while it stays a data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RecordInErrorResponse : BaseServiceResponse
    {
        [DataMember]
        [XmlIgnore]
        public IEnumerable<string> DisabledBusinessObjects { get; set; }
    }
}
