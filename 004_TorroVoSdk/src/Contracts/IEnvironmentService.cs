/*
 * Declares the WCF contract for environment lookups: which tenants a user may reach,
 * authentication settings, environment records, and the service URLs for a named tenant.
 * Operations take credentials in different ways: some a username with an app key and secret, some
 * a token, some an ApiSecret, and some no credential argument at all.
 */
using System;
using System.ServiceModel;

using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;

using Entities = TorroVo.Sdk.TenantConfig.Entities;

namespace TorroVo.Sdk.Contracts
{
    [ServiceContract(Namespace = "http://schemas.vendor.example/", ConfigurationName = "IEnvironmentService")]
    public interface IEnvironmentService
    {
        /// <summary>
        /// Both user lookups share one signature and response type, so they are told apart only by
        /// operation name.
        /// </summary>
        [OperationContract]
        RetrieveResponse<UserTenants> RetrieveActiveEnvironmentsForUser(string username, string appKey, string appSecret);

        [OperationContract]
        RetrieveResponse<UserTenants> RetrieveActivePublishedEnvironmentsForUser(string username, string appKey, string appSecret);

        [OperationContract]
        RetrieveResponse<OAuthSettings> RetrieveAuthSettings(RetrieveAuthSettingsRequest request);

        [OperationContract]
        RetrieveMultipleResponse<Tenant> RetrieveEnvironmentsForCompany(Guid companyId);

        [OperationContract]
        RetrieveResponse<TenantRecord> RetrieveEnvironmentById(Guid id, string token);

        [OperationContract]
        RetrieveResponse<PendoInformation> GetPendoInformation(string token);

        /// <summary>
        /// These three checks take an ApiSecret instead of a token and each report a single
        /// boolean.
        /// </summary>
        [OperationContract]
        RetrieveResponse<bool> GetDatabaseInfo(ApiSecret secret);

        [OperationContract]
        RetrieveResponse<bool> GetCacheInfo(ApiSecret secret);

        [OperationContract]
        RetrieveResponse<bool> CheckApplicaionLogs(ApiSecret secret);

        [OperationContract]
        RetrieveResponse<string> GetPortalServiceUrl(string tenantName);

        [OperationContract]
        RetrieveResponse<string> GetMobileServiceUrl(string tenantName);
    }
}
