/*
 * Data contract returning a handler's result as a single JSON string.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ExecuteWebsiteHandlerResponse
    {
        [DataMember]
        public string JsonResponse
        {
            get;
            set;
        }
    }
}
