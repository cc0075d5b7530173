/*
 * Data contract for a website's administration settings: its URL, authentication type, SSO
 * provider URL and two verification flags.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteAdministrationInfo
    {
        [DataMember]
        public string WebsiteUrl { get; set; }

        [DataMember]
        public Enums.WebsiteAuthenticationType AuthenticationType { get; set; }
        
        [DataMember]
        public string SsoProviderUrl { get; set; }

        /// <summary>
        /// Both flags are nullable, so unset is distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsVerificationEmailRequired { get; set; }

        [DataMember]
        public bool? IsUserApprovalRequired { get; set; }
    }
}
