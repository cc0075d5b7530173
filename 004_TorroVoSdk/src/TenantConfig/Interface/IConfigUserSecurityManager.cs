/*
 * Access checks for config users. No user is passed: the record checks take only a type name, and
 * HasTaskAccess takes a SecurityRoleTaskPrivileges value.
 */
using TorroVo.Sdk.TenantConfig.Enums;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigUserSecurityManager
    {
        bool HasRecordViewAccess(string type);
        bool HasRecordEditAccess(string type);
        bool HasRecordCreateAccess(string type);
        bool HasRecordDeleteAccess(string type);
        bool HasTaskAccess(SecurityRoleTaskPrivileges type);       
    }
}
