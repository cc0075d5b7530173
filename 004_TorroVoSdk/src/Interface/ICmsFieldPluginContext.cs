using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// For Computed CMSFields
    /// (For forms: CMS form and client record)
    /// </summary>
    public interface ICmsFieldPluginContext
    {
        IBusinessDataManager BusinessDataManager { get; }
        IBusinessMetadataManager BusinessMetadataManager { get; }
        ISecurityManager SecurityManager { get; }
        IUserSetting UserSetting { get; }
        /// <summary>
        /// RecordId and Id are separate values, so take care not to swap them.
        /// </summary>
        Guid RecordId { get; }
        Guid Id { get; }
    }
}
