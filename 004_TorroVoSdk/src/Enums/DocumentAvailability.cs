/*
 * Availability values numbered 0 to 3 by position.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DocumentAvailability
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        AllApplications,
        [EnumMember]
        InternalUseOnly,
        [EnumMember]
        SpecificApplications,
        /// <summary>
        /// Global shares value 1 with AllApplications and has no EnumMember attribute.
        /// </summary>
        Global = AllApplications
    }
}
