/*
 * Response values numbered 0 to 7 in declaration order, from Unknown through NeedConfirmation 1
 * and Done 5 to RemoveWarning 7; all carry EnumMember.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssignDataRestrictionResponseType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        NeedConfirmation,
        [EnumMember]
        CheckMoreOptions,
        [EnumMember]
        DoNotSave,
        [EnumMember]
        RestrictedOwnerOrInvolvements,
        [EnumMember]
        Done,
        [EnumMember]
        ExistingRestrictions,
        [EnumMember]
        RemoveWarning
    }
}
