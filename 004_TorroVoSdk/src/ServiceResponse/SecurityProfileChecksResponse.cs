/*
 * Adds to the base service response one flag that says whether user or team security profiles
 * exist.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class SecurityProfileChecksResponse : BaseServiceResponse
    {
        [DataMember]
        public bool HasUserOrTeamProfiles { get; set; }
    }
}
