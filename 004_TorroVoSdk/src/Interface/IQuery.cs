/*
 * Carries settable user, business unit, team, web user, website, consent person and parent ids,
 * plus a TimeZoneInfo. Every id is a non-nullable Guid.
 */
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IQuery
    {
        Guid UserId { get; set; }
        Guid UserBusinessUnitId { get; set; }
        Guid UserTeamId { get; set; }
        TimeZoneInfo TimeZoneInfo { get; set; }
        Guid WebUserProfileId { get; set; }
        Guid WebUserId { get; set; }
        Guid WebsiteId { get; set; }
        Guid ParentId { get; set; }
        Guid WebUserConsentPersonId { get; set; }
    }
}
