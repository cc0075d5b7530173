/*
 * Generic response holding a list of T; the contract name puts T's data contract name in place of
 * {0}, so T = string gives RetrieveMultiplestringResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse {
    [DataContract(Name = "RetrieveMultiple{0}Response")]
    public class RetrieveMultipleResponse<T> : BaseServiceResponse {
        #region Declaration
        [DataMember]
        public List<T> BusinessDataCollection { get; set; }
        #endregion
    }
}
