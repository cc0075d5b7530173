using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// No member has EnumMember, so values pass as integers.
    /// </summary>
    [DataContract]
    public enum DataImportProcessAction
    {
        Unknown = 0,
        AddNew = 1,
        UpdateExisting = 2
    }
}
