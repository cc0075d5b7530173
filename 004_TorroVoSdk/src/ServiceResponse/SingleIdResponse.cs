/*
 * Returns one nullable Guid, which is null when no id applies, with API success and error state.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class SingleIdResponse : BaseApiResponse
    {
        [DataMember]
        public Guid? Id { get; set; }
    }
}
