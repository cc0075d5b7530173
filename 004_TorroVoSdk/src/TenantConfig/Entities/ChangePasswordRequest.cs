/*
 * Carries a new password for one named field of a record, identified by business object name and
 * record id.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ChangePasswordRequest
    {
        public Guid RecordId { get; set; }
        public string BusinessObjectName { get; set; }
        public string FieldName { get; set; }
        public string NewPassword { get; set; }
    }
}
