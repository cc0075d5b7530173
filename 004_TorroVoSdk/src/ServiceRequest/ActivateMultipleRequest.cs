/*
 * Carries a list of record ids and one tenant id for a bulk activation call.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceRequest {
    public class ActivateMultipleRequest {
        public List<Guid> Ids { get; set; }
        public Guid TenantId { get; set; }
    }
}
