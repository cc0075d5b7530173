/*
 * Deployment environment kinds for data-contract serialization, each member marked EnumMember. The
 * value 2 is unassigned, so casting 2 to this enum gives an undefined value.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum EnvironmentType
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Production = 1,

        [EnumMember]
        Training = 3,

        [EnumMember]
        Development = 4,

        [EnumMember]
        Testing = 5,

        [EnumMember]
        NonProduction = 6            
    }
}
