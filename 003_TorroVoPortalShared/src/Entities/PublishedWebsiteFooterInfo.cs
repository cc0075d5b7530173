/*
 * Data contract for website footer settings: display flags, contact email and phone text,
 * corporate site and social media links, and a logo.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteFooterInfo
    {
        /// <summary>
        /// Both display flags are nullable, so unset differs from false.
        /// </summary>
        [DataMember]
        public bool? DisplayFooter { get; set; }

        [DataMember]
        public string FooterContactEmail { get; set; }

        /// <summary>
        /// Phone number and timings share one free-text string.
        /// </summary>
        [DataMember]
        public string FooterContactPhoneAndTimings { get; set; }

        [DataMember]
        public string FooterCorporateWebsiteUrl { get; set; }

        [DataMember]
        public string FooterFacebookLink { get; set; }

        [DataMember]
        public string FooterInstagramLink { get; set; }

        [DataMember]
        public string FooterTwitterLink { get; set; }

        [DataMember]
        public string FooterYouTubeLink { get; set; }

        [DataMember]
        public string WebsiteLogo { get; set; }

        [DataMember]
        public bool? DisplayPrivacyPolicy { get; set; }
    }
}
