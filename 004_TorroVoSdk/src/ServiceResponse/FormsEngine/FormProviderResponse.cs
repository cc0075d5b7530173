/*
 * API response reporting whether an operation succeeded and the id it returned.
 */
using LorvoVia.Foundation.SystemEntities;
using System;

namespace TorroVo.Sdk.ServiceResponse.FormsEngine {
    public class FormProviderResponse : BaseApiResponse {

        public bool OperationSuccess { get; set; }
        public Guid ReturnId { get; set; }
    }
}
