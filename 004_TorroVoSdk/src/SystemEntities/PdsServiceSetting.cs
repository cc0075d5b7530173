/*
 * Holds the settings for a PDS service. Validate throws a TorroVoException at the first missing
 * piece and returns normally only when all checks pass.
 */
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    public class PdsServiceSetting: IPdsServiceSetting
    {
        public bool IsEnabled { get; set; }
        public string Kid { get; set; }
        public string ApiKey { get; set; }
        public string PrivateKey { get; set; }
        public string ServiceUrl { get; set; }
        public string CustomerOdsCode { get; set; }

        /// <summary>
        /// The enabled flag is checked first, so a disabled setting fails even when every value is
        /// filled. Kid, PrivateKey, ApiKey and ServiceUrl are checked next, together, under one
        /// message, and CustomerOdsCode is checked last.
        /// </summary>
        public void Validate()
        {
            if (!IsEnabled)
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"PDS is not enabled. Please contact your system administrator.");

            if (this.Kid.IsEmpty() || this.PrivateKey.IsEmpty() || this.ApiKey.IsEmpty() || this.ServiceUrl.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"PDS configurations are missing. Please contact your system administrator.");

            if (this.CustomerOdsCode.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"ODS code missing under system settings. Please contact your system administrator.");

        }
    }
}
