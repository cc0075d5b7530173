
namespace TorroVo.Sdk.SystemEntities {
	/// <summary>
	/// Definition for the data form banner entity
	/// </summary>
	public static class DataFormBannerProperties {
		/// <summary>
		/// Definition of the metadata database table name for the entity
		/// </summary>
		public static readonly string DatabaseTableName = "dataformbanner";
		/// <summary>
		/// Definition of the metadata database table primary key for the entity
		/// </summary>
		public static readonly string DatabasePrimaryKeyName = "dataformbannerid";
		/// <summary>
		/// Definition of the field(s) used in any get display string calls for the entity
		/// </summary>
		public static readonly string PrimaryFieldName = "name";
		/// <summary>
		/// Definition of the metadata field name for the Name property
		/// </summary>
		public static readonly string Name = "name";
		/// <summary>
		/// Definition of the metadata field name for the BannerDefinition property
		/// </summary>
		public static readonly string BannerDefinition = "bannerdefinition";
		/// <summary>
		/// Definition of the metadata field name for the DataQueryDefinition property
		/// </summary>
		public static readonly string DataQueryDefinition = "dataquerydefinition";
		/// <summary>
		/// Definition of the metadata field name for the OriginatingProductId property
		/// </summary>
		public static readonly string OriginatingProductId = "originatingproductid";
		/// <summary>
		/// Definition of the metadata field name for the ValidForExport property
		/// </summary>
		public static readonly string ValidForExport = "validforexport";
		/// <summary>
		/// Definition of the metadata field name for the mobilebannerdefinition property
		/// </summary>
		public static readonly string mobilebannerdefinition = "mobilebannerdefinition";
		/// <summary>
		/// Definition of the metadata field name for the IconsJson property
		/// </summary>
		public static readonly string IconsJson = "iconsjson";
		/// <summary>
		/// Definition of the metadata field name for the OriginatingProductIdName property
		/// </summary>
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		/// <summary>
		/// Definition of the maximum length metadata field Name
		/// </summary>
		public static readonly int Name_MaxLength = 300;
		/// <summary>
		/// Definition of the maximum length metadata field LegacyId
		/// </summary>
		public static readonly int LegacyId_MaxLength = 100;
		/// <summary>
		/// Definition of the maximum length metadata field OriginatingProductIdName
		/// </summary>
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}
}
