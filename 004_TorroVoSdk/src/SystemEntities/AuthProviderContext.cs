using System.Runtime.CompilerServices;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Logging;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents the context for a Authentication Provider plug-in.
    /// </summary>
    public class AuthProviderContext
    {
        #region Constructors
        /// <summary>
        /// Create a new Authentication Provider Context
        /// </summary>
        /// <param name="platformManager"></param>
        public AuthProviderContext(IPlatformManager platformManager)
        {
            this.PlatformManager = platformManager;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Private, so plug-ins reach only the two managers exposed below.
        /// </summary>
        private IPlatformManager PlatformManager { get; set; }

        /// <summary>
        /// Username passed.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password passed.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// SSO Authorization Code
        /// </summary>
        public string OauthCode { get; set; }

        /// <summary>
        /// SSO Redirect URI Original
        /// </summary>
        public string RedirectUri { get; set; }

        /// <summary>
        /// Advanced SSO Token Url
        /// </summary>
        public string AdvancedSSOTokenUrl { get; set; }

        /// <summary>
        /// SSO Access Token Cookie Name
        /// </summary>
        public string SSOAccessTokenCookieName { get; set; }

        /// <summary>
        /// Authenticated user.
        /// </summary>
        public SystemUserRecord User { get; set; }

        /// <summary>
        /// Business Data Manager object
        /// </summary>
        public IBusinessDataManager BusinessDataManager { get { return this.PlatformManager.BusinessDataManager; } }
        /// <summary>
        /// Business Metadata Manager object
        /// </summary>
        public IBusinessMetadataManager BusinessMetadataManager { get { return this.PlatformManager.MetadataManager; } }
        #endregion


    }
}
