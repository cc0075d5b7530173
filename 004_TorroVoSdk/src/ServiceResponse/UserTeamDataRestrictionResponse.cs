/*
 * Adds an integer ErrorType and a Message string to the base error state. Neither one changes
 * HasErrors.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UserTeamDataRestrictionResponse  : BaseServiceResponse
    {
        [DataMember]
        public int ErrorType { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
