/*
 * Pairs the ids to switch on with the ids to switch off in one request.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceRequest {
    public class BusinessModuleEnableDisableRequest {
        public List<Guid> ActivateList { get; set; }
        public List<Guid> DeactivateList { get; set; }
    }
}
