/*
 * Represents one statutory data return row as typed accessors over the base class's keyed field
 * storage, each reading and writing under its lowercase column name. Every id property has a
 * companion Name for its display text, and the four int ids also expose a read-only pick-list
 * Code. Each typed field also has a Previous value, read through the base's previous-value
 * helpers, and a HasChanged flag that passes the same key to the base HasChanged. GetFieldNames
 * and the Fields class supply the same names for building queries and filters.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Statutory Data Return
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class StatutoryDataReturn : BusinessData
	{
		/// <summary>The name of the entity.</summary>
		public const string DatabaseTableName = "statutorydatareturn";
		/// <summary>The primary key field of the entity.</summary>
		public const string DatabasePrimaryKeyName = "statutorydatareturnid";
		/// <summary>The primary title field of the entity.</summary>
		public const string PrimaryFieldName = "title";

		/// <summary>String array containing all the field names (to be used in case you want to dynamically filter some of the fields).</summary>
		public static string[] GetFieldNames() {
			// Returns a new array on each call with 24 names. Audit columns, owner columns and
			// validforexport are listed but have no typed property here. The key and title names
			// come from the constants.
			return new string[] {
            "businessmoduleid",
            "businessobjectid",
            "createdby",
            "createdon",
            "dataextractformatid",
            "dataextractlocationid",
            "dataextractsequentialnamingid",
            "extractname",
            "headerrequired",
            "inactive",
            "missingdatahandlerid",
            "modifiedby",
            "modifiedon",
            "ownerid",
            "owningbusinessunitid",
            "plugintypeid",
            "reporthandlerid",
            DatabasePrimaryKeyName,
            PrimaryFieldName,
            "typeofinterfaceid",
            "userdataviewid",
            "useuppercaseforguids",
            "validforexport",
            "version"};
		}
		/// <summary>
		/// Registers the table and key names with the base. PrimaryFieldName is not passed, so
		/// within this class it is used only by GetFieldNames.
		/// </summary>
		public StatutoryDataReturn()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		#region Properties
		/// <summary>Business Module</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? BusinessModuleId {
			get {
				// Guid lookups are read with GetGuidValue. The int ids further down use
				// GetFieldValue<int?> instead.
				return GetGuidValue("businessmoduleid");
			}
			set {
				// Setters pass the value, including null, to the base indexer under the same key
				// the getter reads.
				this["businessmoduleid"] = value;
			}
		}

		/// <summary>Business Object</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? BusinessObjectId {
			get {
				return GetGuidValue("businessobjectid");
			}
			set {
				this["businessobjectid"] = value;
			}
		}

		/// <summary>Data Extract Format</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? DataExtractFormatId {
			get {
				// Int id with both a Name and a read-only Code companion below, all keyed on
				// "dataextractformatid". The location, sequential-naming and interface-type ids
				// follow the same pattern.
				return GetFieldValue<int?>("dataextractformatid");
			}
			set {
				this["dataextractformatid"] = value;
			}
		}

		/// <summary>Data Extract Location</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? DataExtractLocationId {
			get {
				return GetFieldValue<int?>("dataextractlocationid");
			}
			set {
				this["dataextractlocationid"] = value;
			}
		}

		/// <summary>Data Extract Sequential Naming</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? DataExtractSequentialNamingId {
			get {
				return GetFieldValue<int?>("dataextractsequentialnamingid");
			}
			set {
				this["dataextractsequentialnamingid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string ExtractName {
			get {
				// Free text: this setter applies no length or format check.
				return GetFieldValue<string>("extractname");
			}
			set {
				this["extractname"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? HeaderRequired {
			get {
				return GetFieldValue<bool?>("headerrequired");
			}
			set {
				this["headerrequired"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? Inactive {
			get {
				return GetFieldValue<bool?>("inactive");
			}
			set {
				this["inactive"] = value;
			}
		}

		/// <summary>Missing Data Handler</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? MissingDataHandlerId {
			get {
				// Like the other five Guid ids, this has a Name, a Previous value, a Previous name
				// and a HasChanged flag, but no Code.
				return GetGuidValue("missingdatahandlerid");
			}
			set {
				this["missingdatahandlerid"] = value;
			}
		}

		/// <summary>Plugin Type</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? PluginTypeId {
			get {
				return GetGuidValue("plugintypeid");
			}
			set {
				this["plugintypeid"] = value;
			}
		}

		/// <summary>Report Handler</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? ReportHandlerId {
			get {
				return GetGuidValue("reporthandlerid");
			}
			set {
				this["reporthandlerid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Title {
			get {
				// This is the primary title field, but it is read with the literal "title", so
				// that string must stay equal to PrimaryFieldName.
				return GetFieldValue<string>("title");
			}
			set {
				this["title"] = value;
			}
		}

		/// <summary>Type of Interface</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? TypeOfInterfaceId {
			get {
				// This int id's Previous name is read with GetPreviousReferenceFieldValueName, the
				// same helper the Guid ids use.
				return GetFieldValue<int?>("typeofinterfaceid");
			}
			set {
				this["typeofinterfaceid"] = value;
			}
		}

		/// <summary>User Data View</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? UserDataViewId {
			get {
				return GetGuidValue("userdataviewid");
			}
			set {
				this["userdataviewid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? UseUpperCaseForGuids {
			get {
				return GetFieldValue<bool?>("useuppercaseforguids");
			}
			set {
				this["useuppercaseforguids"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Version {
			get {
				// Stored as a string, so the setter accepts any text without parsing it.
				return GetFieldValue<string>("version");
			}
			set {
				this["version"] = value;
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string BusinessModuleIdName {
			get {
				// Shares the "businessmoduleid" key with BusinessModuleId through the base's
				// reference-name helpers. Every id property below has the same kind of companion.
				return GetReferenceFieldValueName("businessmoduleid");
			}
			set {
				SetReferenceFieldValueName("businessmoduleid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string BusinessObjectIdName {
			get {
				return GetReferenceFieldValueName("businessobjectid");
			}
			set {
				SetReferenceFieldValueName("businessobjectid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractFormatIdName {
			get {
				return GetReferenceFieldValueName("dataextractformatid");
			}
			set {
				SetReferenceFieldValueName("dataextractformatid", value);
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractFormatIdCode {
			get {
				// Read-only: there is no setter for pick-list codes.
				return GetPickListCode("dataextractformatid");
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractLocationIdName {
			get {
				return GetReferenceFieldValueName("dataextractlocationid");
			}
			set {
				SetReferenceFieldValueName("dataextractlocationid", value);
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractLocationIdCode {
			get {
				return GetPickListCode("dataextractlocationid");
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractSequentialNamingIdName {
			get {
				return GetReferenceFieldValueName("dataextractsequentialnamingid");
			}
			set {
				SetReferenceFieldValueName("dataextractsequentialnamingid", value);
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataExtractSequentialNamingIdCode {
			get {
				return GetPickListCode("dataextractsequentialnamingid");
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string MissingDataHandlerIdName {
			get {
				return GetReferenceFieldValueName("missingdatahandlerid");
			}
			set {
				SetReferenceFieldValueName("missingdatahandlerid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string PluginTypeIdName {
			get {
				return GetReferenceFieldValueName("plugintypeid");
			}
			set {
				SetReferenceFieldValueName("plugintypeid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string ReportHandlerIdName {
			get {
				return GetReferenceFieldValueName("reporthandlerid");
			}
			set {
				SetReferenceFieldValueName("reporthandlerid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string TypeOfInterfaceIdName {
			get {
				return GetReferenceFieldValueName("typeofinterfaceid");
			}
			set {
				SetReferenceFieldValueName("typeofinterfaceid", value);
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string TypeOfInterfaceIdCode {
			get {
				return GetPickListCode("typeofinterfaceid");
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string UserDataViewIdName {
			get {
				// Last of the ten Name companions, one for each id property above.
				return GetReferenceFieldValueName("userdataviewid");
			}
			set {
				SetReferenceFieldValueName("userdataviewid", value);
			}
		}

		/// <summary>
		/// Previous values are read-only and come from the base's previous-value helpers. Guid ids
		/// use GetPreviousGuidValue, mirroring how their current value is read.
		/// </summary>
		public Guid? PreviousBusinessModuleId {
			get {
				return GetPreviousGuidValue("businessmoduleid");
			}
		}

		/// <summary>
		/// Previous display name for the same key. Each id has one of these paired with its
		/// Previous id.
		/// </summary>
		public string PreviousBusinessModuleIdName {
			get {
				return GetPreviousReferenceFieldValueName("businessmoduleid");
			}
		}

		public Guid? PreviousBusinessObjectId {
			get {
				return GetPreviousGuidValue("businessobjectid");
			}
		}

		public string PreviousBusinessObjectIdName {
			get {
				return GetPreviousReferenceFieldValueName("businessobjectid");
			}
		}

		/// <summary>
		/// Scalars use GetPreviousFieldValue with the same nullable type as the current property,
		/// here int?.
		/// </summary>
		public int? PreviousDataExtractFormatId {
			get {
				return GetPreviousFieldValue<int?>("dataextractformatid");
			}
		}

		public string PreviousDataExtractFormatIdName {
			get {
				return GetPreviousReferenceFieldValueName("dataextractformatid");
			}
		}

		public int? PreviousDataExtractLocationId {
			get {
				return GetPreviousFieldValue<int?>("dataextractlocationid");
			}
		}

		public string PreviousDataExtractLocationIdName {
			get {
				return GetPreviousReferenceFieldValueName("dataextractlocationid");
			}
		}

		public int? PreviousDataExtractSequentialNamingId {
			get {
				return GetPreviousFieldValue<int?>("dataextractsequentialnamingid");
			}
		}

		public string PreviousDataExtractSequentialNamingIdName {
			get {
				return GetPreviousReferenceFieldValueName("dataextractsequentialnamingid");
			}
		}

		/// <summary>
		/// Plain fields have a Previous value but no Previous name.
		/// </summary>
		public string PreviousExtractName {
			get {
				return GetPreviousFieldValue<string>("extractname");
			}
		}

		public bool? PreviousHeaderRequired {
			get {
				return GetPreviousFieldValue<bool?>("headerrequired");
			}
		}

		public bool? PreviousInactive {
			get {
				return GetPreviousFieldValue<bool?>("inactive");
			}
		}

		public Guid? PreviousMissingDataHandlerId {
			get {
				return GetPreviousGuidValue("missingdatahandlerid");
			}
		}

		public string PreviousMissingDataHandlerIdName {
			get {
				return GetPreviousReferenceFieldValueName("missingdatahandlerid");
			}
		}

		public Guid? PreviousPluginTypeId {
			get {
				return GetPreviousGuidValue("plugintypeid");
			}
		}

		public string PreviousPluginTypeIdName {
			get {
				return GetPreviousReferenceFieldValueName("plugintypeid");
			}
		}

		public Guid? PreviousReportHandlerId {
			get {
				return GetPreviousGuidValue("reporthandlerid");
			}
		}

		public string PreviousReportHandlerIdName {
			get {
				return GetPreviousReferenceFieldValueName("reporthandlerid");
			}
		}

		/// <summary>
		/// Reads the literal "title" key, the same key used by Title and TitleHasChanged.
		/// </summary>
		public string PreviousTitle {
			get {
				return GetPreviousFieldValue<string>("title");
			}
		}

		public int? PreviousTypeOfInterfaceId {
			get {
				return GetPreviousFieldValue<int?>("typeofinterfaceid");
			}
		}

		public string PreviousTypeOfInterfaceIdName {
			get {
				return GetPreviousReferenceFieldValueName("typeofinterfaceid");
			}
		}

		public Guid? PreviousUserDataViewId {
			get {
				return GetPreviousGuidValue("userdataviewid");
			}
		}

		public string PreviousUserDataViewIdName {
			get {
				return GetPreviousReferenceFieldValueName("userdataviewid");
			}
		}

		public bool? PreviousUseUpperCaseForGuids {
			get {
				return GetPreviousFieldValue<bool?>("useuppercaseforguids");
			}
		}

		public string PreviousVersion {
			get {
				return GetPreviousFieldValue<string>("version");
			}
		}



		/// <summary>
		/// Each flag passes the property's own lowercase key to the base HasChanged, so that key
		/// must match the one its setter writes.
		/// </summary>
		public bool BusinessModuleIdHasChanged {
			get {
				return HasChanged("businessmoduleid");
			}
		}

		public bool BusinessObjectIdHasChanged {
			get {
				return HasChanged("businessobjectid");
			}
		}

		/// <summary>
		/// Flags exist for the typed fields only. The Name and Code companions have no flag of
		/// their own in this class.
		/// </summary>
		public bool DataExtractFormatIdHasChanged {
			get {
				return HasChanged("dataextractformatid");
			}
		}

		public bool DataExtractLocationIdHasChanged {
			get {
				return HasChanged("dataextractlocationid");
			}
		}

		public bool DataExtractSequentialNamingIdHasChanged {
			get {
				return HasChanged("dataextractsequentialnamingid");
			}
		}

		public bool ExtractNameHasChanged {
			get {
				return HasChanged("extractname");
			}
		}

		public bool HeaderRequiredHasChanged {
			get {
				return HasChanged("headerrequired");
			}
		}

		public bool InactiveHasChanged {
			get {
				return HasChanged("inactive");
			}
		}

		public bool MissingDataHandlerIdHasChanged {
			get {
				return HasChanged("missingdatahandlerid");
			}
		}

		public bool PluginTypeIdHasChanged {
			get {
				return HasChanged("plugintypeid");
			}
		}

		public bool ReportHandlerIdHasChanged {
			get {
				return HasChanged("reporthandlerid");
			}
		}

		public bool TitleHasChanged {
			get {
				return HasChanged("title");
			}
		}

		public bool TypeOfInterfaceIdHasChanged {
			get {
				return HasChanged("typeofinterfaceid");
			}
		}

		public bool UserDataViewIdHasChanged {
			get {
				return HasChanged("userdataviewid");
			}
		}

		public bool UseUpperCaseForGuidsHasChanged {
			get {
				return HasChanged("useuppercaseforguids");
			}
		}

		/// <summary>
		/// Last flag. A newly added typed field needs its own Previous property and flag to keep
		/// the set complete.
		/// </summary>
		public bool VersionHasChanged {
			get {
				return HasChanged("version");
			}
		}

		#endregion

		/// <summary>Field name constants to be used in building filters and sorting criteria.</summary>
		public static class Fields {
			/// <summary>Business Module</summary>
			public static readonly string BusinessModuleId = "businessmoduleid";
			/// <summary>Business Object</summary>
			public static readonly string BusinessObjectId = "businessobjectid";
			/// <summary>Data Extract Format</summary>
			public static readonly string DataExtractFormatId = "dataextractformatid";
			/// <summary>Data Extract Location</summary>
			public static readonly string DataExtractLocationId = "dataextractlocationid";
			/// <summary>Data Extract Sequential Naming</summary>
			public static readonly string DataExtractSequentialNamingId = "dataextractsequentialnamingid";
			/// <summary>
			/// Constants exist for the 16 typed fields only. Audit, owner and validforexport names
			/// appear only in GetFieldNames.
			/// </summary>
			public static readonly string ExtractName = "extractname";
			public static readonly string HeaderRequired = "headerrequired";
			public static readonly string Inactive = "inactive";
			/// <summary>Missing Data Handler</summary>
			public static readonly string MissingDataHandlerId = "missingdatahandlerid";
			/// <summary>Plugin Type</summary>
			public static readonly string PluginTypeId = "plugintypeid";
			/// <summary>Report Handler</summary>
			public static readonly string ReportHandlerId = "reporthandlerid";
			public static readonly string Title = "title";
			/// <summary>Type of Interface</summary>
			public static readonly string TypeOfInterfaceId = "typeofinterfaceid";
			/// <summary>User Data View</summary>
			public static readonly string UserDataViewId = "userdataviewid";
			/// <summary>
			/// Field constants use the same strings as the property keys. A renamed column must
			/// change in its property, its Previous and HasChanged members, GetFieldNames and here.
			/// </summary>
			public static readonly string UseUpperCaseForGuids = "useuppercaseforguids";
			public static readonly string Version = "version";
		}
	}
}
