/*
 * Maps one row of the sms table onto typed properties that read and write the base class's field
 * storage by lowercase column name. Recipient and regarding are multilookups: besides a Guid id,
 * each exposes a display name and a target table name through the base multilookup helpers, all
 * keyed on the id column. Status is an int? field with a display name from the reference-field
 * helpers and a read-only pick-list code. The schedule and sent times are returned raw by their
 * properties and converted for a user only by the GetLocal and GetFormattedLocal methods.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Schedule Message
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class SMS : BusinessData
	{
		/// <summary>The name of the entity.</summary>
		public const string DatabaseTableName = "sms";
		/// <summary>The primary key field of the entity.</summary>
		public const string DatabasePrimaryKeyName = "smsid";

		/// <summary>String array containing all the field names (to be used in case you want to dynamically filter some of the fields).</summary>
		public static string[] GetFieldNames() {
			// Builds a new array on every call, so a caller can trim its copy to filter columns
			// without affecting later calls. It lists 20 names, including audit, owner and
			// display-name columns that have no plain property here.
			return new string[] {
            "createdby",
            "createdon",
            "error",
            "inactive",
            "message",
            "modifiedby",
            "modifiedon",
            "ownerid",
            "owningbusinessunitid",
            "recipientid",
            "recipientidname",
            "recipientidtablename",
            "recipientphonenumber",
            "regardingid",
            "regardingidname",
            "regardingidtablename",
            "scheduledatetime",
            "sentdatetime",
            DatabasePrimaryKeyName,
            "statusid"};
		}
		/// <summary>
		/// Passes the table and key names to BusinessData, and every property below then goes
		/// through the base indexer and getters.
		/// </summary>
		public SMS()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		#region Properties
		/// <summary>
		/// Excluded from data-contract serialization, like each property here. The value lives
		/// under the "error" key, and the same string must appear in GetFieldNames and Fields.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string Error {
			get {
				return GetFieldValue<string>("error");
			}
			set {
				this["error"] = value;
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
		public string Message {
			get {
				return GetFieldValue<string>("message");
			}
			set {
				this["message"] = value;
			}
		}

		/// <summary>Recipient</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? RecipientId {
			get {
				// Lookup ids are read with GetGuidValue rather than GetFieldValue<Guid?>.
				return GetGuidValue("recipientid");
			}
			set {
				this["recipientid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string RecipientPhoneNumber {
			get {
				return GetFieldValue<string>("recipientphonenumber");
			}
			set {
				this["recipientphonenumber"] = value;
			}
		}

		/// <summary>Regarding</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? RegardingId {
			get {
				return GetGuidValue("regardingid");
			}
			set {
				this["regardingid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public DateTime? ScheduleDateTime {
			get {
				return GetFieldValue<DateTime?>("scheduledatetime");
			}
			set {
				this["scheduledatetime"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public DateTime? SentDateTime {
			get {
				return GetFieldValue<DateTime?>("sentdatetime");
			}
			set {
				this["sentdatetime"] = value;
			}
		}

		/// <summary>Status</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? StatusId {
			get {
				return GetFieldValue<int?>("statusid");
			}
			set {
				this["statusid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string RecipientIdName {
			get {
				// Has no key of its own: the display name is attached to the "recipientid"
				// multilookup, even though GetFieldNames also lists a "recipientidname" column.
				return GetMultilookupDisplayValue("recipientid");
			}
			set {
				SetMultilookupDisplayValue("recipientid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string RecipientIdTableName {
			get {
				// Also keyed on "recipientid". The regarding pair below follows the same pattern
				// on "regardingid".
				return GetMultilookupBusinessObjectName("recipientid");
			}
			set {
				SetMultilookupBusinessObjectName("recipientid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string RegardingIdName {
			get {
				return GetMultilookupDisplayValue("regardingid");
			}
			set {
				SetMultilookupDisplayValue("regardingid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string RegardingIdTableName {
			get {
				return GetMultilookupBusinessObjectName("regardingid");
			}
			set {
				SetMultilookupBusinessObjectName("regardingid", value);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string StatusIdName {
			get {
				// Unlike recipient and regarding, the status display name goes through the
				// reference-field helpers.
				return GetReferenceFieldValueName("statusid");
			}
			set {
				SetReferenceFieldValueName("statusid", value);
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string StatusIdCode {
			get {
				// Read-only: there is no setter for the pick-list code.
				return GetPickListCode("statusid");
			}
		}

		#endregion

		public DateTime? GetLocalScheduleDateTime(TorroVo.Sdk.Interface.IUserSetting userSetting) {
			// Takes the caller's user setting for the conversion. ScheduleDateTime returns the
			// same stored field without it.
			return GetLocalDateTimeValue("scheduledatetime", userSetting);
		}

		public string GetFormattedLocalScheduleDateTime(TorroVo.Sdk.Interface.IUserSetting userSetting) {
			// Reads the same field as GetLocalScheduleDateTime, returned as a string formatted by
			// the base helper for that user.
			return GetFormattedLocalDateTimeValue("scheduledatetime", userSetting);
		}

		public DateTime? GetLocalSentDateTime(TorroVo.Sdk.Interface.IUserSetting userSetting) {
			// Sent-time counterparts of the two schedule methods above.
			return GetLocalDateTimeValue("sentdatetime", userSetting);
		}

		public string GetFormattedLocalSentDateTime(TorroVo.Sdk.Interface.IUserSetting userSetting) {
			return GetFormattedLocalDateTimeValue("sentdatetime", userSetting);
		}

		/// <summary>Field name constants to be used in building filters and sorting criteria.</summary>
		public static class Fields {
			/// <summary>
			/// Only fields with plain typed properties have constants here. Audit, owner and
			/// display-name columns appear only in GetFieldNames.
			/// </summary>
			public static readonly string Error = "error";
			public static readonly string Inactive = "inactive";
			public static readonly string Message = "message";
			/// <summary>Recipient</summary>
			public static readonly string RecipientId = "recipientid";
			public static readonly string RecipientPhoneNumber = "recipientphonenumber";
			/// <summary>Regarding</summary>
			public static readonly string RegardingId = "regardingid";
			public static readonly string ScheduleDateTime = "scheduledatetime";
			public static readonly string SentDateTime = "sentdatetime";
			/// <summary>Status</summary>
			public static readonly string StatusId = "statusid";
		}
	}
}
