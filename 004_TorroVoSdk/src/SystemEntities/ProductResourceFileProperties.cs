/*
 * Gathers the productresourcefile table's column names, the _cwname aliases that the listing query
 * gives formatted columns, and the field length limits as shared static values. Views and callers
 * can then refer to these columns without retyping string literals.
 */
namespace TorroVo.Sdk.SystemEntities
{
	public static class ProductResourceFileProperties
	{
		public static readonly string DatabaseTableName = "productresourcefile";
		public static readonly string DatabasePrimaryKeyName = "productresourcefileid";
		public static readonly string PrimaryFieldName = "name";
		public static readonly string Name = "name";
		public static readonly string DisplayName = "displayname";
		public static readonly string FileType = "filetype";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string UseRelativePath = "userelativepath";
		public static readonly string RelativeFilePath = "relativefilepath";
		public static readonly string IsScriptModule = "isscriptmodule";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly string FileTypeName = "filetype_cwname";

		/// <summary>
		/// Length limits for the matching fields, kept beside their column names.
		/// </summary>
		public static readonly int Name_MaxLength = 256;
		public static readonly int DisplayName_MaxLength = 200;
		public static readonly int Description_MaxLength = 500;
		public static readonly int RelativeFilePath_MaxLength = 2000;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
