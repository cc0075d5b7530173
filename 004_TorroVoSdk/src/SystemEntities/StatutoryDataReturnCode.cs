/*
 * Represents a statutory data return code row as typed accessors over the base class's keyed field
 * storage. Its one lookup, to the group, also exposes a display name. Every typed field has a
 * Previous value and a HasChanged flag read through the base helpers. GetFieldNames lists 15
 * columns for queries, while Fields holds constants for only the seven typed ones.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Statutory Data Return Code
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class StatutoryDataReturnCode : BusinessData
	{
		/// <summary>The name of the entity.</summary>
		public const string DatabaseTableName = "statutorydatareturncode";
		/// <summary>The primary key field of the entity.</summary>
		public const string DatabasePrimaryKeyName = "statutorydatareturncodeid";
		/// <summary>The primary title field of the entity.</summary>
		public const string PrimaryFieldName = "title";

		/// <summary>String array containing all the field names (to be used in case you want to dynamically filter some of the fields).</summary>
		public static string[] GetFieldNames() {
			// Returns a new array of 15 names. Audit, owner and validforexport columns are listed
			// but have no typed property.
			return new string[] {
            "code",
            "createdby",
            "createdon",
            "description",
            "enddate",
            "inactive",
            "modifiedby",
            "modifiedon",
            "ownerid",
            "owningbusinessunitid",
            "startdate",
            DatabasePrimaryKeyName,
            "statutorydatareturngroupid",
            PrimaryFieldName,
            "validforexport"};
		}
		/// <summary>
		/// Passes the table and key names to the base. PrimaryFieldName is used only in the field
		/// list.
		/// </summary>
		public StatutoryDataReturnCode()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		#region Properties
		[System.Runtime.Serialization.IgnoreDataMember]
		public string Code {
			get {
				// A plain string column read with GetFieldValue, not a pick-list code.
				return GetFieldValue<string>("code");
			}
			set {
				this["code"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Description {
			get {
				return GetFieldValue<string>("description");
			}
			set {
				this["description"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public DateTime? EndDate {
			get {
				// Returned as stored. This class has no local time-zone conversion methods.
				return GetFieldValue<DateTime?>("enddate");
			}
			set {
				this["enddate"] = value;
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

		[System.Runtime.Serialization.IgnoreDataMember]
		public DateTime? StartDate {
			get {
				return GetFieldValue<DateTime?>("startdate");
			}
			set {
				this["startdate"] = value;
			}
		}

		/// <summary>Statutory Data Return Group</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? StatutoryDataReturnGroupId {
			get {
				// The only lookup. It is read with GetGuidValue and has a reference Name below,
				// plus a Previous id and Previous name further down.
				return GetGuidValue("statutorydatareturngroupid");
			}
			set {
				this["statutorydatareturngroupid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Title {
			get {
				return GetFieldValue<string>("title");
			}
			set {
				this["title"] = value;
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string StatutoryDataReturnGroupIdName {
			get {
				// Shares the "statutorydatareturngroupid" key with the id through the base
				// reference-name helpers.
				return GetReferenceFieldValueName("statutorydatareturngroupid");
			}
			set {
				SetReferenceFieldValueName("statutorydatareturngroupid", value);
			}
		}

		/// <summary>
		/// Previous values are read-only and come from the base helpers with the same type as the
		/// current property.
		/// </summary>
		public string PreviousCode {
			get {
				return GetPreviousFieldValue<string>("code");
			}
		}

		public string PreviousDescription {
			get {
				return GetPreviousFieldValue<string>("description");
			}
		}

		public DateTime? PreviousEndDate {
			get {
				return GetPreviousFieldValue<DateTime?>("enddate");
			}
		}

		public bool? PreviousInactive {
			get {
				return GetPreviousFieldValue<bool?>("inactive");
			}
		}

		public DateTime? PreviousStartDate {
			get {
				return GetPreviousFieldValue<DateTime?>("startdate");
			}
		}

		public Guid? PreviousStatutoryDataReturnGroupId {
			get {
				return GetPreviousGuidValue("statutorydatareturngroupid");
			}
		}

		/// <summary>
		/// The group is the only field with a Previous display name.
		/// </summary>
		public string PreviousStatutoryDataReturnGroupIdName {
			get {
				return GetPreviousReferenceFieldValueName("statutorydatareturngroupid");
			}
		}

		public string PreviousTitle {
			get {
				return GetPreviousFieldValue<string>("title");
			}
		}



		/// <summary>
		/// Each flag passes the property's own key to HasChanged. The display name has no flag of
		/// its own.
		/// </summary>
		public bool CodeHasChanged {
			get {
				return HasChanged("code");
			}
		}

		public bool DescriptionHasChanged {
			get {
				return HasChanged("description");
			}
		}

		public bool EndDateHasChanged {
			get {
				return HasChanged("enddate");
			}
		}

		public bool InactiveHasChanged {
			get {
				return HasChanged("inactive");
			}
		}

		public bool StartDateHasChanged {
			get {
				return HasChanged("startdate");
			}
		}

		public bool StatutoryDataReturnGroupIdHasChanged {
			get {
				return HasChanged("statutorydatareturngroupid");
			}
		}

		public bool TitleHasChanged {
			get {
				return HasChanged("title");
			}
		}

		#endregion

		/// <summary>Field name constants to be used in building filters and sorting criteria.</summary>
		public static class Fields {
			/// <summary>
			/// Constants for the seven typed fields, using the same strings as the property keys.
			/// </summary>
			public static readonly string Code = "code";
			public static readonly string Description = "description";
			public static readonly string EndDate = "enddate";
			public static readonly string Inactive = "inactive";
			public static readonly string StartDate = "startdate";
			/// <summary>Statutory Data Return Group</summary>
			public static readonly string StatutoryDataReturnGroupId = "statutorydatareturngroupid";
			public static readonly string Title = "title";
		}
	}
}
