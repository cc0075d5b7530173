using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Audit entries of one record.
    /// </summary>
    [DataContract]
    public class RetrieveRecordAuditResponse : BaseServiceResponse
    {
    }
}
