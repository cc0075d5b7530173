/*
 * Serializable product types. Values start at 6, so 1 to 5 are unassigned. Several interfaces in
 * this SDK take a product as an int productTypeId rather than this enum.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{

    [DataContract]
    public enum ProductType
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        UKCareProviderCombined = 6,
        
        [EnumMember]
        EnglandCareProviderDomiciliary = 7,

        [EnumMember]
        UKCareProviderResidential = 8,

        [EnumMember]
        EnglandCaseManagement = 9
    }
}
