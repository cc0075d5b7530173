/*
 * Data contract carrying a single message string; LoginResponse derives from it.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class MessageResponse
    {
        [DataMember]
        public string Message
        {
            get;
            set;
        }
    }
}
