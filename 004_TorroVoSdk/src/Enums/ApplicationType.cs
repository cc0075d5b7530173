using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// Members before TorroVoMobile number 0 to 6, and 7 is left unused.
    /// </summary>
    [DataContract]
    public enum ApplicationType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        TorroVoWebApplication,
        [EnumMember]
        TorroVoPlatformService,
        [EnumMember]
        ExternalApplication,
        [EnumMember]
        TorroVoPortal,
        [EnumMember]
        PackageAndDeploy,
        [EnumMember]
        TorroVoWordAddin,
        /// <summary>
        /// Fixed at 8, so WindowsService is 9 and TorroVoUtility is 10.
        /// </summary>
        [EnumMember]
        TorroVoMobile = 8,
        [EnumMember]
        WindowsService,
        [EnumMember]
        TorroVoUtility
    }
}
