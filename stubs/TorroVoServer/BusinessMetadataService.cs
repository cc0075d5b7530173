// The TorroVo server stand-in (stubs/TorroVoServer): the business-metadata service that lists the
// merge-field groups of a business object.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities.WordAddin;

namespace TorroVoServer
{
    /// <summary>The operation of the SDK's IBusinessMetadataService that the add-in calls.</summary>
    [ServiceContract(Name = "IBusinessMetadataService", Namespace = "http://schemas.lorvovia.ie/")]
    public interface IBusinessMetadataService
    {
        [OperationContract]
        RetrieveMultipleResponse<MailMergeFieldGroup> RetrieveMailMergeFields(Guid businessObjectId, string token);
    }

    public class BusinessMetadataService : IBusinessMetadataService
    {
        public RetrieveMultipleResponse<MailMergeFieldGroup> RetrieveMailMergeFields(Guid businessObjectId, string token)
        {
            return ServerStore.ForSession(token, tenant => tenant.MailMergeFields.TryGetValue(businessObjectId, out var groups) ? groups : new List<MailMergeFieldGroup>());
        }
    }
}
