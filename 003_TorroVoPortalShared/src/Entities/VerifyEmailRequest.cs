/*
 * Plain request holding one request id; it is not marked as a data contract.
 */
using System;

namespace TorroVo.Portal.Shared.Entities
{
    public class VerifyEmailRequest
    {
        public Guid RequestId { get; set; }
    }
}
