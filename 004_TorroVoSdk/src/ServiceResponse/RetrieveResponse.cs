/*
 * Generic response wrapping one value of T, with its contract name built from T's data contract
 * name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse {
    [DataContract(Name = "Retrieve{0}Response")]
    public class RetrieveResponse<T> : BaseServiceResponse {
        #region Declaration
        [DataMember]
        public T Data { get; set; }
        #endregion
    }
}
