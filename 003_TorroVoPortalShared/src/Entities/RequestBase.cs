/*
 * Base request contract implementing IRobotValidation, carrying a reCAPTCHA_V2 string and a
 * CWEmailAux string.
 */
using TorroVo.Portal.Shared.Interfaces;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class RequestBase : IRobotValidation
    {
        [DataMember]
        public string reCAPTCHA_V2 { get; set; }
        
        [DataMember]
        public string CWEmailAux { get; set; }
    }
}
