namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// SplashScreenProperties
    /// </summary>
    public static class SplashScreenProperties
    {
        /// <summary>
        /// The database name
        /// </summary>
        public static readonly string DatabaseTableName = "splashscreen";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "splashscreenid";

        /// <summary>
        /// The primary field name
        /// </summary>
        public static readonly string PrimaryFieldName = "uniquename";
        /// <summary>
        /// Area
        /// </summary>
        public static readonly string Area = "area";
        /// <summary>
        /// UniqueName
        /// </summary>
        public static readonly string UniqueName = "uniquename";
        /// <summary>
        /// HeaderId
        /// </summary>
        public static readonly string HeaderId = "headerid";
        /// <summary>
        /// SubHeaderId
        /// </summary>
        public static readonly string SubHeaderId = "subheaderid";
        /// <summary>
        /// HeaderImage
        /// </summary>
        public static readonly string HeaderImage = "headerimage";
        /// <summary>
        /// OriginatingProductId
        /// </summary>
        public static readonly string OriginatingProductId = "originatingproductid";
        /// <summary>
        /// GroupByModule
        /// </summary>
        public static readonly string GroupByModule = "groupbymodule";
        /// <summary>
        /// ItemsJson
        /// </summary>
        public static readonly string ItemsJson = "itemsjson";
        /// <summary>
        /// OriginatingProductIdName
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        /// <summary>
        /// HeaderIdName
        /// </summary>
        public static readonly string HeaderIdName = "headerid_cwname";
        /// <summary>
        /// SubHeaderIdName
        /// </summary>
        public static readonly string SubHeaderIdName = "subheaderid_cwname";

        /// <summary>
        /// Area MaxLength
        /// </summary>
        public static readonly int Area_MaxLength = 100;
        /// <summary>
        /// UniqueName MaxLength
        /// </summary>
        public static readonly int UniqueName_MaxLength = 100;
        /// <summary>
        /// HeaderImage MaxLength
        /// </summary>
        public static readonly int HeaderImage_MaxLength = 500;
        /// <summary>
        /// HeaderIdName MaxLength
        /// </summary>
        public static readonly int HeaderIdName_MaxLength = 4000;
        /// <summary>
        /// SubHeaderIdName MaxLength
        /// </summary>
        public static readonly int SubHeaderIdName_MaxLength = 4000;
        /// <summary>
        /// OriginatingProductIdName MaxLength
        /// </summary>
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
