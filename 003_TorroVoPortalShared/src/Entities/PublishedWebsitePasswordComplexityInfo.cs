/*
 * Data contract for password complexity rules: a minimum length, minimum counts of special,
 * numeric, uppercase and lowercase characters, and the allowed special characters.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsitePasswordComplexityInfo
    {
        /// <summary>
        /// Each minimum is nullable, so a rule can be left unset.
        /// </summary>
        [DataMember]
        public int? MinimumPasswordLength { get; set; }

        [DataMember]
        public int? MinimumSpecialCharacters { get; set; }

        [DataMember]
        public int? MinimumNumericCharacters { get; set; }

        [DataMember]
        public int? MinimumUppercaseLetters { get; set; }

        [DataMember]
        public int? MinimumLowercaseLetters { get; set; }

        [DataMember]
        public string SpecialCharactersAllowed { get; set; }
    }
}
