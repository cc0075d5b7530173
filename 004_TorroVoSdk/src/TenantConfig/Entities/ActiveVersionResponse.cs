/*
 * Holds the version string of an active-version response.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ActiveVersionResponse
    {
        public string Version { get; set; }
    }
}
