/*
 * Data contract holding the settings of one published portal website. It covers identity and
 * pages, branding text such as footer, stylesheet, script and logo, and login and robot-check
 * options. It also nests objects for administration, password rules, lockout, two-factor
 * authentication and footer details. Every member is a DataMember, so all of them are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsite
    {
        [DataMember]
        public Guid PublishedWebsiteId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string HomePage { get; set; }

        [DataMember]
        public string MemberHomePage { get; set; }

        [DataMember]
        public string Footer { get; set; }

        [DataMember]
        public string Stylesheet { get; set; }

        [DataMember]
        public string Script { get; set; }

        [DataMember]
        public string Logo { get; set; }

        /// <summary>
        /// These are plain bools, so a sender that omits them leaves them false.
        /// </summary>
        [DataMember]
        public bool HideLoginRegistration { get; set; }

        [DataMember]
        public bool HideFeedback { get; set; }

        /// <summary>
        /// Nullable, so a website need not be tied to an application.
        /// </summary>
        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public string UserRecordType { get; set; }

        [DataMember]
        public string RegistrationDataFormName { get; set; }
        
        /// <summary>
        /// An enum from the Enums namespace; the two reCAPTCHA key strings follow it.
        /// </summary>
        [DataMember]
        public Enums.RobotSecurityType RobotSecurityType { get; set; }
        
        [DataMember]
        public string ReCaptchaSiteKey { get; set; }
        
        [DataMember]
        public string ReCaptchaSecretKey { get; set; }

        [DataMember]
        public string ResourceFileVersion { get; set; }

        /// <summary>
        /// Each nested info object here is its own data contract and stays null when not supplied.
        /// </summary>
        [DataMember]
        public PublishedWebsiteAdministrationInfo Administration { get; set; }

        [DataMember]
        public PublishedWebsitePasswordComplexityInfo PasswordComplexity { get; set; }

        [DataMember]
        public PublishedWebsitePasswordPolicyInfo PasswordPolicy { get; set; }

        [DataMember]
        public PublishedWebsiteAccountLockoutPolicyInfo AccountLockoutPolicy { get; set; }

        [DataMember]
        public PublishedWebsiteTwoFactorAuthenticationInfo TwoFactorAuthentication { get; set; }

        [DataMember]
        public PublishedWebsiteFooterInfo FooterInfo { get; set; }

        [DataMember]
        public string DefaultTextColour { get; set; }

        [DataMember]
        public string HeaderBackColour { get; set; }
    }
}
