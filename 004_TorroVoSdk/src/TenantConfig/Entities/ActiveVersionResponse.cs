using System;
using System.Xml.Serialization;
using TorroVo.Sdk.Json;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ActiveVersionResponse
    {
        public string Version { get; set; }
    }
}
