/*
 * Returns nullable access token, user and language ids, and also application key and secret
 * strings as data members.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class TokenResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? AccessTokenId { get; set; }

        [DataMember]
        public Guid? UserId { get; set; }

        [DataMember]
        public Guid? LanguageId { get; set; }

        [DataMember]
        public string ApplicationKey { get; set; }

        [DataMember]
        public string ApplicationSecret { get; set; }
    }
}
