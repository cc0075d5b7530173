/*
 * Two data-contract enums for workflows: WorkflowOperator names how a step changes a field value,
 * and WorkflowType names how a workflow runs. Every member carries EnumMember so it takes part in
 * data-contract serialization, and both enums use Unknown as the zero default.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum WorkflowOperator
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        SetTo = 1,
        [EnumMember]
        Clear = 2,
        [EnumMember]
        AppendWith = 3,
        [EnumMember]
        PrependWith = 4,
        [EnumMember]
        IncrementBy = 5,
        [EnumMember]
        DecrementBy = 6,
        [EnumMember]
        MultiplyBy = 7,
        /// <summary>
        /// SetToBefore and SetToAfter come after the arithmetic operators as 8 and 9.
        /// </summary>
        [EnumMember]
        SetToBefore = 8,
        [EnumMember]
        SetToAfter = 9,
    }

    [DataContract]
    public enum WorkflowType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Asynchronous = 1,
        [EnumMember]
        PostSynchronous = 2,
        [EnumMember]
        PreSynchronous = 3,
        [EnumMember]
        Wait = 4,
    }
}
