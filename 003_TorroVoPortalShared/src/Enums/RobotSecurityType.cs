using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
    /// <summary>
    /// How to detect robots on a form.
    /// </summary>
    [DataContract]
    public enum RobotSecurityType
    {
		/// <summary>
		/// None.
		/// </summary>
        [EnumMember]
        None = 0,
		/// <summary>
		/// reCAPTCHA_V2.
		/// </summary>
        [EnumMember]
        reCAPTCHA_V2 = 1,
		/// <summary>
		/// Honeypot.
		/// </summary>
        [EnumMember]
        Honeypot = 2,
    }
}
