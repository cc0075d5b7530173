/*
 * Holds the settings for a GP Connect service. Validate checks them and throws a TorroVoException
 * with a message for the first gap it finds.
 */
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    public class GpConnectServiceSetting: IGpConnectServiceSetting
    {
        public bool IsEnabled { get; set; }
        public string ServiceUrl { get; set; }
        public string SpineDirectoryServiceUrl { get; set; }
        public string CustomerOdsCode { get; set; }
        public string TenantUrl { get; set; }
        public string ConsumerASID { get; set; }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: enabled flag, then both
        /// service URLs, tenant URL, ODS code and ASID. For example, if the service is enabled and
        /// ServiceUrl is set but SpineDirectoryServiceUrl is empty, it throws the
        /// configurations-missing message and never looks at TenantUrl. Returning normally means
        /// every check passed.
        /// </summary>
        public void Validate()
        {
            if (!IsEnabled)
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"GP Connect is not enabled. Please contact your system administrator.");

            if (this.ServiceUrl.IsEmpty() || this.SpineDirectoryServiceUrl.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"GP Connect configurations are missing. Please contact your system administrator.");

            if (this.TenantUrl.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"Customer configurations are missing. Please contact your system administrator.");

            if (this.CustomerOdsCode.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"ODS code missing under system settings (CustomerODSCode). Please contact your system administrator.");

            if (this.ConsumerASID.IsEmpty())
                throw new LorvoVia.Foundation.Exceptions.TorroVoException($"Consumer ASID missing under system settings (GPConnectASID). Please contact your system administrator.");
        }
    }
}
