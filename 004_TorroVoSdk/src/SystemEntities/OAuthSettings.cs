/*
 * Holds OAuth and advanced single sign-on settings as a data contract and builds the sign-in and
 * sign-out URLs for both. The builders join configured values and caller arguments by string
 * concatenation. The two Is...Enabled checks decide whether each mode has the settings it needs.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class OAuthSettings
    {
        [DataMember()]
        public string AuthorizeUrl { get; set; }

        [DataMember()]
        public string TokenUrl { get; set; }

        [DataMember()]
        public string Scopes { get; set; }

        [DataMember()]
        public string ClientId { get; set; }

        [DataMember()]
        public string TenantId { get; set; }

        [DataMember()]
        public string GraphUrl { get; set; }

        [DataMember()]
        public string ClientSecret { get; set; }

        [DataMember()]
        public bool IsAdvancedSSOLoginEnabled { get; set; }

        [DataMember()]
        public string AdvancedSSOUrl { get; set; }

        [DataMember()]
        public string AdvancedSSOTokenUrl { get; set; }

        [DataMember()]
        public string SSOAccessTokenCookieName { get; set; }

        [DataMember()]
        public string SSOAuthenticationDomain { get; set; }

        [DataMember()]
        public string AdvancedSSOUniqueOrgName { get; set; }

        /// <summary>
        /// Used for a tenant known by id; the name passed on is null, so the state carries the id.
        /// </summary>
        public string GetAzureUrl(string redirectParams, string redirectUri, Guid? tenantId)
        {
            return GetAzureUrl(redirectParams, redirectUri, tenantId, null);
        }
        /// <summary>
        /// Used for a tenant known by name; the id passed on is null, so the state carries
        /// tenantName.
        /// </summary>
        public string GetAzureUrl(string redirectParams, string redirectUri, string tenantName)
        {
            return GetAzureUrl(redirectParams, redirectUri, null, tenantName);
        }
        /// <summary>
        /// Any {0} in AuthorizeUrl is filled with the configured TenantId property, not the
        /// tenantId argument. The state is the id if given, else tenantName, then a pipe and
        /// redirectParams; for example, "acme" and "r=1" give state=acme|r=1. Values are appended
        /// as given, without escaping.
        /// </summary>
        public string GetAzureUrl(string redirectParams, string redirectUri, Guid? tenantId, string tenantName)
        {
            var azureUrl = string.Format(AuthorizeUrl, TenantId);
            return azureUrl + "?client_id=" + ClientId + "&response_type=code&state=" + (tenantId != null ? tenantId.ToString() : tenantName) + "|" + redirectParams + "&scope=" + Scopes + "&redirect_uri=" + redirectUri;
        }

        /// <summary>
        /// The discover URL carries the organization hint and the authentication domain; the
        /// sign-out URL below omits the hint.
        /// </summary>
        public string GetAdvancedSsoUrl(string redirectUrl)
        {
            return AdvancedSSOUrl + "/auth/discover?organizationHint="+AdvancedSSOUniqueOrgName+ "&authenticationDomain=" + SSOAuthenticationDomain + "&redirectUri=" + redirectUrl;
        }
        public string GetAdvancedSsoSignOutUrl(string redirectUrl)
        {
            return AdvancedSSOUrl + "/auth/logout?authenticationDomain=" + SSOAuthenticationDomain + "&redirectUri=" + redirectUrl;
        }

        /// <summary>
        /// Needs URL, client id, tenant id and scopes all non-empty; ClientSecret is not checked.
        /// </summary>
        public bool IsAzureADEnabled()
        {
            return !AuthorizeUrl.IsEmpty() && !ClientId.IsEmpty() && !TenantId.IsEmpty() && !Scopes.IsEmpty();
        }

        /// <summary>
        /// Also needs the IsAdvancedSSOLoginEnabled switch on; AdvancedSSOTokenUrl is not part of
        /// the check.
        /// </summary>
        public bool IsAdvancedSSOEnabled()
        {
            return IsAdvancedSSOLoginEnabled && !AdvancedSSOUrl.IsEmpty() && !SSOAccessTokenCookieName.IsEmpty() && !SSOAuthenticationDomain.IsEmpty() && !AdvancedSSOUniqueOrgName.IsEmpty();
        }
    }
}
