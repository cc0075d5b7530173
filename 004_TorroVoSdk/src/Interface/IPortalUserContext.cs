using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Identity and scope of the current portal request; any member may be null when that part of
    /// the context has not been resolved.
    /// </summary>
    public interface IPortalUserContext
    {
        /// <summary>
        /// Gets or sets user id
        /// </summary>
        Guid? UserId { get; set; }

        /// <summary>
        /// Gets or sets Security Profile id
        /// </summary>
        Guid? SecurityProfileId { get; set; }

        /// <summary>
        /// Gets or sets Access Audit instance id
        /// </summary>
        Guid? AccessAuditId { get; set; }

        /// <summary>
        /// Gets or sets website id
        /// </summary>
        Guid? WebsiteId { get; set; }

        /// <summary>
        /// Gets or sets profile id
        /// </summary>
        Guid? ProfileId { get; set; }

        /// <summary>
        /// Gets or sets consent Person id
        /// </summary>
        Guid? ConsentPersonId { get; set; }
    }
}
