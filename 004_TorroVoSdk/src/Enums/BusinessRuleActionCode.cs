/*
 * Rule action codes are numbered 0 to 13 in declaration order, and most of them sit in pairs on
 * adjacent values, such as HideSection 1 and ShowSection 2.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BusinessRuleActionCode
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        HideSection,
        [EnumMember]
        ShowSection,
        [EnumMember]
        HideField,
        [EnumMember]
        ShowField,
        [EnumMember]
        SetFieldMandatory,
        [EnumMember]
        SetFieldOptional,
        [EnumMember]
        SetFieldReadonly,
        [EnumMember]
        SetFieldWritable,
        [EnumMember]
        EmptyField,
        [EnumMember]
        SetFieldValue,
        /// <summary>
        /// StopRule is 11, ShowMessage 12 and CancelSave 13.
        /// </summary>
        [EnumMember]
        StopRule,
        [EnumMember]
        ShowMessage,
        [EnumMember]
        CancelSave
    }
}
