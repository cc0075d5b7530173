/*
 * Writes audit entries for config records. Create takes the object name, id, title and operation
 * directly, with comments optional. The Audit* methods take a BusinessData record plus the name of
 * its title field.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigAuditManager
    {
        void Create(string businessObjectName, Guid recordId, string title, AuditOperation operation, string comments = "");
        void AuditCreate(BusinessData record, string titleField);
        void AuditUpdate(BusinessData record, string titleField);
        void AuditDelete(BusinessData record, string titleField);
        void AuditActivate(BusinessData record, string titleField);
        void AuditDeactivate(BusinessData record, string titleField);
    }
}
