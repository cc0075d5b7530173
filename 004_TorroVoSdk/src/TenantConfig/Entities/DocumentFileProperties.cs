using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// Field-name and length constants for document files. LegacyId has a length limit but no
	/// field-name constant here.
	/// </summary>
	public static class DocumentFileProperties
	{
		#region Database Constants
		/// <summary>
		/// The name of the DocumentFile table in the database
		/// </summary>
		public static readonly string DatabaseTableName = "documentfile";
		/// <summary>
		/// The name of the DocumentFile primary key in the database
		/// </summary>
		public static readonly string DatabasePrimaryKeyName = "documentfileid";
		#endregion
		#region Properties
		/// <summary>
		/// Holds the 'name' mapped field name
		/// </summary>
		public static readonly string Name = "name";
		/// <summary>
		/// Holds the 'extension' mapped field name
		/// </summary>
		public static readonly string Extension = "extension";
		/// <summary>
		/// Holds the 'filesize' mapped field name
		/// </summary>
		public static readonly string FileSize = "filesize";
		/// <summary>
		/// Holds the 'businessobjectrecordid' mapped field name
		/// </summary>
		public static readonly string BusinessObjectRecordId = "businessobjectrecordid";
		/// <summary>
		/// Holds the 'businessobjecttablename' mapped field name
		/// </summary>
		public static readonly string BusinessObjectTableName = "businessobjecttablename";
		/// <summary>
		/// Holds the 'businessobjectfieldname' mapped field name
		/// </summary>
		public static readonly string BusinessObjectFieldName = "businessobjectfieldname";
		/// <summary>
		/// Holds the 'data' mapped field name
		/// </summary>
		public static readonly string Data = "data";
		/// <summary>
		/// Holds the 'filelink' mapped field name
		/// </summary>
		public static readonly string FileLink = "filelink";
		/// <summary>
		/// Holds the 'externalsystemid' mapped field name
		/// </summary>
		public static readonly string ExternalSystemId = "externalsystemid";
		#endregion
		#region MetaData
		/// <summary>
		/// MetaData for Name
		/// </summary>
		public static readonly int Name_MaxLength = 560;
		/// <summary>
		/// MetaData for Extension
		/// </summary>
		public static readonly int Extension_MaxLength = 100;
		/// <summary>
		/// MetaData for BusinessObjectTableName
		/// </summary>
		public static readonly int BusinessObjectTableName_MaxLength = 256;
		/// <summary>
		/// MetaData for BusinessObjectFieldName
		/// </summary>
		public static readonly int BusinessObjectFieldName_MaxLength = 256;
		/// <summary>
		/// MetaData for FileLink
		/// </summary>
		public static readonly int FileLink_MaxLength = 2000;
		/// <summary>
		/// MetaData for ExternalSystemId
		/// </summary>
		public static readonly int ExternalSystemId_MaxLength = 8000;
        /// <summary>
        /// MetaData for LegacyId
        /// </summary>
        public static readonly int LegacyId_MaxLength = 200;
		#endregion
	}
}
