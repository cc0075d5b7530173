/*
 * Holds the lowercase column names of the portalsetup table, and the maximum lengths of its text
 * columns, as shared static values, so that query and validation code spell each column the same
 * way.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class PortalSetupProperties
    {
        public static readonly string DatabaseTableName = "portalsetup";
        public static readonly string DatabasePrimaryKeyName = "portalsetupid";
        public static readonly string Name = "name";
        public static readonly string PortalTypeId = "portaltypeid";
        public static readonly string PortalId = "portalid";
        public static readonly string ApplicationId = "applicationid";
        public static readonly string PersonaId = "personaid";
        public static readonly string PortalUserFirstName = "portaluserfirstname";
        public static readonly string PortalUserLastName = "portaluserlastname";
        public static readonly string BusinessModuleIds = "businessmoduleids";
        public static readonly string ValidProductTypes = "validproducttypes";

        public static readonly int Name_MaxLength = 50;
        public static readonly int PortalUserFirstName_MaxLength = 50;
        public static readonly int PortalUserLastName_MaxLength = 50;
        /// <summary>
        /// BusinessModuleIds allows 4000 characters, while each other text column listed here
        /// allows 50.
        /// </summary>
        public static readonly int BusinessModuleIds_MaxLength = 4000;
        public static readonly int ValidProductTypes_MaxLength = 50;
    }
}
