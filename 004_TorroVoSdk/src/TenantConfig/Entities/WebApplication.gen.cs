/*
 * Column names and length limits for the web application table, kept as static strings and
 * integers so callers can use them in place of literal column names and sizes.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class WebApplicationProperties
    {
        public static readonly string DatabaseTableName = "webapplication";
        public static readonly string DatabasePrimaryKeyName = "webapplicationid";
        
        /// <summary>
        /// The MaxLength values below cover only some of these columns; ids, the port and the
        /// version number columns have none.
        /// </summary>
        public static readonly string Name = "name";
        public static readonly string AppPoolName = "apppoolname";
        public static readonly string LocalUrl = "localurl";
        public static readonly string ApplicationServerId = "applicationserverid";
        public static readonly string CreatedByUser = "createdbyuser";
        /// <summary>
        /// ProductVersion has a limit of 40, while the Major through Build number columns get no
        /// length constant.
        /// </summary>
        public static readonly string ProductVersion = "productversion";
        public static readonly string MajorVersion = "majorversion";
        public static readonly string MinorVersion = "minorversion";
        public static readonly string RevisionNumber = "revisionnumber";
        public static readonly string HotfixNumber = "hotfixnumber";
        public static readonly string BuildNumber = "buildnumber";
        public static readonly string WebsitePort = "websiteport";
        public static readonly string WebsiteName = "websitename";
        public static readonly string ApplicationId = "applicationid";
        public static readonly string AppPoolUsername = "apppoolusername";
        /// <summary>
        /// Name column paired with ApplicationServerId, limited to 300.
        /// </summary>
        public static readonly string ApplicationServerIdName = "applicationserverid_cwname";
        
        public static readonly int Name_MaxLength = 600;
        public static readonly int AppPoolName_MaxLength = 600;
        /// <summary>
        /// LocalUrl has the largest limit in this class, 8000.
        /// </summary>
        public static readonly int LocalUrl_MaxLength = 8000;
        public static readonly int CreatedByUser_MaxLength = 600;
        public static readonly int ProductVersion_MaxLength = 40;
        public static readonly int WebsiteName_MaxLength = 200;
        public static readonly int AppPoolUsername_MaxLength = 600;
        public static readonly int ApplicationServerIdName_MaxLength = 300;
    }
}
