/*
 * Static string keys and text length limits for the product table, so callers can name its columns
 * and the *_cwname aliases that carry joined display names without repeating literals.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public static class ProductProperties
    {
        //Constants
        public static readonly string DatabaseTableName = "product";
        public static readonly string DatabasePrimaryKeyName = "productid";

        //Properties
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";
        public static readonly string Description = "description";
        public static readonly string CanBeRemoved = "canberemoved";
        public static readonly string SystemDefined = "systemdefined";
        public static readonly string DisplayName = "displayname";
        public static readonly string InstallSequence = "installsequence";
        public static readonly string IsCustomizable = "iscustomizable";
        public static readonly string ProductVersion = "productversion";
        public static readonly string ProductTypeId = "producttypeid";
        public static readonly string ProductPublisherId = "productpublisherid";

        //Reference Name Mapping
        public static readonly string ProductPublisherIdName = "productpublisherid_cwname";
        /// <summary>
        /// Each reference-name alias is the column name with _cwname appended, the same form the
        /// query builders give to joined display-name fields.
        /// </summary>
        public static readonly string ProductTypeIdName = "producttypeid_cwname";

        //Field Max Length

        public static readonly int Name_MaxLength = 200;
        public static readonly int Description_MaxLength = 500;
        public static readonly int DisplayName_MaxLength = 200;
        public static readonly int ProductVersion_MaxLength = 20;
        public static readonly int ProductPublisherIdName_MaxLength = 200;
    }
}
