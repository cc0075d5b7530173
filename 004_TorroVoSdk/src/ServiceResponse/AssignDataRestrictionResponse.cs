using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of checking, applying or removing a data restriction on a record.
    /// </summary>
    [DataContract]
    public class AssignDataRestrictionResponse : BaseServiceResponse
    {
    }
}
