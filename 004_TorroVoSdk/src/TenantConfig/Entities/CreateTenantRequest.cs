/*
 * Holds the input for creating a tenant, and Validate checks it field by field, throwing at the
 * first rule that fails. Name must be non-empty and pass the alphanumeric-name check. DisplayName
 * and CustomerName must be non-empty. Both type codes must be positive and defined in their enums.
 * The admin, auto-update and batch fields are not checked here.
 */
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.TenantConfig.Enums;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class CreateTenantRequest
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string CustomerName { get; set; }
        public int EnvironmentType { get; set; }
        public int ProductType { get; set; }
        public string AdminUsername { get; set; }
        public string AdminPassword { get; set; }
        public string AdminEmail { get; set; }
        public bool ExcludeFromAutoUpdate { get; set; }
        public string BatchName { get; set; }

        public void Validate()
        {
            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validate");
            ParameterHandler.ThrowIfNotAlphaNumericName(Name, "Name", "Validate");

            ParameterHandler.ThrowIfEmpty(DisplayName, "DisplayName", "Validate");

            ParameterHandler.ThrowIfEmpty(CustomerName, "CustomerName", "Validate");

            // For each code the positive check runs before the enum check. ProductType's enum
            // check runs before EnvironmentType's.
            ParameterHandler.ThrowIfNotPositive(EnvironmentType, "EnvironmentType", "Validate");

            ParameterHandler.ThrowIfNotPositive(ProductType, "ProductType", "Validate");

            ParameterHandler.ThrowIfInValidEnumValue(ProductType, "ProductType", "Validate", typeof(Enums.ProductType));

            ParameterHandler.ThrowIfInValidEnumValue(EnvironmentType, "EnvironmentType", "Validate", typeof(Enums.EnvironmentType));
        }
    }
}
