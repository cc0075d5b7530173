using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// Each member has EnumMember, so the data contract serializer accepts it.
    /// </summary>
    [DataContract]
    public enum DataImportProcessAction
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        AddNew = 1,
        [EnumMember]
        UpdateExisting = 2
    }
}
