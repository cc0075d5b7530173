using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A document rule as returned by the forms engine service and the rules manager; its stored
    /// columns are those of DocumentRuleRecord.
    /// </summary>
    [DataContract]
    public class DocumentRule
    {
    }
}
