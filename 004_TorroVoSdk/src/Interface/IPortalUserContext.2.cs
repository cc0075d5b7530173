/*
 * Describes the portal user in context through nullable ids. Only the access audit id and the
 * consent person id are settable.
 */
using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalUserContext
    {
        Guid? UserId { get; }

        Guid? WebsiteId { get; }

        Guid? SecurityProfileId { get; }

        Guid? ProfileId { get; }

        Guid? AccessAuditId { get; set; }

        Guid? ConsentPersonId { get; set; }
    }
}
