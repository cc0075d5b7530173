/*
 * Declares portal data form operations: retrieval through a request object, create and update of a
 * PortalRecord within a website id, and a per-form boolean flag.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.FormsEngine;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalDataFormManager
    {
        RetrieveResponse<PortalDataForm> Get(RetrievePortalDataFormRequest request);

        CreateResponse Create(PortalRecord record, Guid websiteId);

        UpdateResponse Update(PortalRecord record, Guid websiteId);

        RetrieveResponse<bool> GetIsRobotDefenceEnabled(Guid formId);
    }
}
