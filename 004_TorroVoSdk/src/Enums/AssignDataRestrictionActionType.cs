/*
 * Action values run 0 to 7 by position, Unknown first and Close last; inserting a member in the
 * middle shifts the numbers of every later member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssignDataRestrictionActionType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Validate,
        [EnumMember]
        ValidateOptions,
        [EnumMember]
        Save,
        [EnumMember]
        ValidateRemove,
        [EnumMember]
        ConfirmRemove,
        [EnumMember]
        Remove,
        [EnumMember]
        Close
    }
}
