/*
 * Column names and length limits for the Windows service table. It repeats the web application
 * constants without the URL, port and pool columns, and adds start, executable and account
 * columns.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class WindowsServiceProperties
    {
        public static readonly string DatabaseTableName = "windowsservice";
        public static readonly string DatabasePrimaryKeyName = "windowsserviceid";
        
        public static readonly string Name = "name";
        public static readonly string ApplicationServerId = "applicationserverid";
        public static readonly string CreatedByUser = "createdbyuser";
        /// <summary>
        /// ProductVersion is capped at 40, the same as for web applications, and the numbered
        /// version columns have no length constant.
        /// </summary>
        public static readonly string ProductVersion = "productversion";
        public static readonly string MajorVersion = "majorversion";
        public static readonly string MinorVersion = "minorversion";
        public static readonly string RevisionNumber = "revisionnumber";
        public static readonly string HotfixNumber = "hotfixnumber";
        public static readonly string BuildNumber = "buildnumber";
        public static readonly string ApplicationId = "applicationid";
        /// <summary>
        /// StartAutomatically has no length constant, like the id and version number columns.
        /// </summary>
        public static readonly string StartAutomatically = "startautomatically";
        public static readonly string ServiceExeName = "serviceexename";
        public static readonly string ServiceAccount = "serviceaccount";
        /// <summary>
        /// Name column paired with ApplicationServerId, limited to 300 as in the web application
        /// table.
        /// </summary>
        public static readonly string ApplicationServerIdName = "applicationserverid_cwname";
        
        public static readonly int Name_MaxLength = 600;
        public static readonly int CreatedByUser_MaxLength = 600;
        public static readonly int ProductVersion_MaxLength = 40;
        public static readonly int ServiceExeName_MaxLength = 400;
        public static readonly int ServiceAccount_MaxLength = 600;
        public static readonly int ApplicationServerIdName_MaxLength = 300;
    }
}
