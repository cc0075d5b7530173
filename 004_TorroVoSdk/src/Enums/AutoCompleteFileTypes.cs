/*
 * There is no Unknown member here, so an unset value defaults to Image, 0.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AutoCompleteFileTypes
    {
        [EnumMember]
        Image,
        [EnumMember]
        Html,
        [EnumMember]
        Script
    }
}
