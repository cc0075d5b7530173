/*
 * Service response carrying a single string of text.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse {
    [DataContract]
    public class RetrieveTextResponse : BaseServiceResponse {
        #region Declaration
        [DataMember]
        public string Text { get; set; }
        #endregion
    }
}
