/*
 * A settable bundle of managers, the user setting and two ids, handed to a CMS field plugin. It
 * holds its own references rather than reading through a platform manager, so the creator must
 * assign each one; unset members stay at their defaults.
 */
using TorroVo.Sdk.Interface;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Description of CmsFieldPluginContext.
    /// </summary>
    public class CmsFieldPluginContext : ICmsFieldPluginContext
    {
        #region Construction and Initialization
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        public IBusinessDataManager BusinessDataManager { get; set; }
        public IBusinessMetadataManager BusinessMetadataManager { get; set; }
        public ISecurityManager SecurityManager { get; set; }
        public IUserSetting UserSetting { get; set; }
        public Guid RecordId { get; set; }
        public Guid Id { get; set; }
        #endregion
    }
}
