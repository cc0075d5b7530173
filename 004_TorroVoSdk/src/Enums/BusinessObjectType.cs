/*
 * Object type values are numbered by position from Unknown 0 to MultiSelectMultiLookup 13, each
 * serialized by member name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BusinessObjectType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        ReferenceData,
        [EnumMember]
        SetupData,
        [EnumMember]
        BusinessData,
        [EnumMember]
        Assessment,
        [EnumMember]
        Attachment,
        [EnumMember]
        MultiResponse,
        [EnumMember]
        FormSetup,
        [EnumMember]
        SecuritySetup,
        [EnumMember]
        SystemMetadata,
        /// <summary>
        /// Activity is 10 and CaseNoteActivity is 11; these are separate plain values, since no
        /// Flags attribute applies.
        /// </summary>
        [EnumMember]
        Activity,
        [EnumMember]
        CaseNoteActivity,
        [EnumMember]
        Involvement,
        [EnumMember]
        MultiSelectMultiLookup
    }
}
