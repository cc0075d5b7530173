/*
 * Source values numbered 0 to 5 by position, with Unkown at 0 as the default and Portal at 5.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BusinessDataOperationSource
    {
        [EnumMember]
        Unkown,
        [EnumMember]
        DataForm,
        [EnumMember]
        Workflow,
        [EnumMember]
        BulkEdit,
        [EnumMember]
        ExternalApi,
        [EnumMember]
        Portal
    }
}
