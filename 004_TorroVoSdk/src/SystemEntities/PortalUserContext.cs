using TorroVo.Sdk.Interface;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Plain holder for the portal request context, with no validation; every id is optional and
    /// starts out null.
    /// </summary>
    public class PortalUserContext : IPortalUserContext
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets user id
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// Gets or sets Security Profile id
        /// </summary>
        public Guid? SecurityProfileId { get; set; }

        /// <summary>
        /// Gets or sets Access Audit instance id
        /// </summary>
        public Guid? AccessAuditId { get; set; }

        /// <summary>
        /// Gets or sets website id
        /// </summary>
        public Guid? WebsiteId { get; set; }

        /// <summary>
        /// Gets or sets profile id
        /// </summary>
        public Guid? ProfileId { get; set; }

        /// <summary>
        /// Gets or sets consent Person id
        /// </summary>
        public Guid? ConsentPersonId { get; set; }

        #endregion
    }
}
