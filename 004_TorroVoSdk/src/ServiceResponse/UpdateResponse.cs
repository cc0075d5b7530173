/*
 * Service response carrying the nullable id produced by an update.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse {
    [DataContract]
    public class UpdateResponse : BaseServiceResponse {
        #region Declaration
        [DataMember]
        public Guid? Id { get; set; }
        #endregion
    }
}
