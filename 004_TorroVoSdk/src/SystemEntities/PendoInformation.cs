using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Query;
using System;
using System.Web;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Pendo information model
    /// </summary>
    public class PendoInformation
    {
        /// <summary>
        /// Gets or sets application key
        /// </summary>
        public string ApplicationKey { get; set; }

        /// <summary>
        /// Gets or sets value indicating Pendo enabled
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets Tenant id
        /// </summary>
        public Guid TenantId { get; set; }

        /// <summary>
        /// Gets or sets Tenant Name
        /// </summary>
        public string TenantName { get; set; }

        /// <summary>
        /// Gets or sets Visitor Id
        /// </summary>
        public Guid VisitorId { get; set; }

        /// <summary>
        /// Gets or sets Visitor Role
        /// </summary>
        public string VisitorRole { get; set; }

        /// <summary>
        /// Gets or sets Visitor Name
        /// </summary>
        public string VisitorName { get; set; }

        /// <summary>
        /// Gets or sets Help Docs Url
        /// </summary>
        public string HelpDocsUrl { get; set; }

        /// <summary>
        /// Gets or sets Help Docs Secret
        /// </summary>
        public string HelpDocsSecret { get; set; }
    }
}
