/*
 * Returns audit data as a nested business data collection response together with a DataQuery
 * string.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveAuditsResponse : BaseServiceResponse
    {
        [DataMember]
        public string DataQuery { get; set; }

        [DataMember]
        public BusinessDataCollectionResponse BusinessDataCollectionResponse { get; set; }
    }
}
