/*
 * Data contract returning an error to the caller as a message text and a separate code string.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ErrorResponse
    {
        [DataMember]
        public string ErrorMessage
        {
            get;
            set;
        }
        [DataMember]
        public string ErrorCode
        {
            get;
            set;
        }
    }
}
