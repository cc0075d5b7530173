/*
 * One entry on a splash screen: id, display name and description, a page URL with its link text,
 * and an icon string, all always serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalSplashScreenItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string PageUrl { get; set; }

        [DataMember]
        public string PageUrlText { get; set; }

        [DataMember]
        public string Icon { get; set; }
    }
}
