/*
 * Activity kinds exchanged through data contract serialization. Unknown is 0, so an unset field
 * defaults to it, and CaseNote, last, is 7.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ActivityType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        All,
        [EnumMember]
        Appointment,
        [EnumMember]
        Email,
        [EnumMember]
        Letter,
        [EnumMember]
        PhoneCall,
        [EnumMember]
        Task,
        [EnumMember]
        CaseNote
    }
}
