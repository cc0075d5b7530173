/*
 * Names a banner by id and optionally a record by nullable id and type name.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class RetrieveDataFormBannerRequest {

        #region Declaration
        [DataMember]
        public Guid BannerId { get; set; }
        [DataMember]
        public Guid? RecordId { get; set; }
        [DataMember]
        public string RecordType { get; set; }
        #endregion
    }
}
