namespace TorroVo.Sdk.SystemEntities {
	/// <summary> Constants class for businessmodulegroup table. </summary>
    public static class BusinessModuleGroupProperties {
		/// <summary> Database table name. </summary>
		public static readonly string DatabaseTableName = "businessmodulegroup";

		/// <summary> Database primary key name field. </summary>
		public static readonly string DatabasePrimaryKeyName = "businessmodulegroupid";

		/// <summary> Database primary field name field. </summary>
		public static readonly string PrimaryFieldName = "name";

		/// <summary> Database name field. </summary>
		public static readonly string Name = "name";

		/// <summary> Database name field's max length. </summary>
		public static readonly int Name_MaxLength = 200;

	}
}
