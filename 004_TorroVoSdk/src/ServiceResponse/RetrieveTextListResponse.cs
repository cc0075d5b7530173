/*
 * Returns a text list as the foundation's string text dictionary, along with the shared error
 * state.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveTextListResponse : BaseServiceResponse
    {
        [DataMember]
        public LorvoVia.Foundation.SystemEntities.StringTextDictionary TextList { get; set; }
    }
}
