/*
 * Lists MobileOfflineRecord entries, each naming a table and a record, that are marked for
 * deletion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveRecordsToDeleteResponse : BaseServiceResponse
    {
        [DataMember]
        public List<MobileOfflineRecord> RecordsToDelete { get; set; }

    }
}
