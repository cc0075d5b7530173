/*
 * Declares a one-operation WCF contract that processes emails for the caller's token and returns a
 * base service response.
 */
using System.ServiceModel;

using TorroVo.Sdk.ServiceResponse;

using Entities = TorroVo.Sdk.TenantConfig.Entities;

namespace TorroVo.Sdk.Contracts
{
    [ServiceContract(Namespace = "http://schemas.vendor.example/", ConfigurationName = "IEmailDataService")]
    public interface IEmailDataService
    {
        [OperationContract]
        BaseServiceResponse ProcessEmails(string token);
    }
}
