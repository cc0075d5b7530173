/*
 * Route kinds are numbered by declaration order from Unknown 0 to Delete 5, so GetMultiple sits at
 * 4, after Update.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ApiRouteType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        GetSingle,
        [EnumMember]
        Create,
        [EnumMember]
        Update,
        [EnumMember]
        GetMultiple,
        [EnumMember]
        Delete
    }
}
