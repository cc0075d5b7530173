/*
 * Values are fixed at 1 to 3, so an unset value, 0, has no member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractFieldType
    {   
        
        [EnumMember]
        Field = 1,
        [EnumMember]
        SpecialField = 2,
        [EnumMember]
        Text = 3
    }

}
