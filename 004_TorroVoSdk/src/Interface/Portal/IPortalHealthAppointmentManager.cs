/*
 * Returns one page of a website's health appointments, past or not, selected by page number.
 */
using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface.Portal
{
    public interface IPortalHealthAppointmentManager
    {
        PortalHealthAppointmentResponse GetByParentId(Guid websiteId, bool pastAppointments, int pageNumber);
    }
}
