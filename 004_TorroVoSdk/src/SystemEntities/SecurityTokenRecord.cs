/*
 * Maps one row of the securitytoken table onto a record whose values live in the inherited field
 * store, keyed by lowercase column names. Each typed property reads and writes that store under
 * its column key. The paired HasChanged and OldValue properties ask the base change tracking about
 * the same key, so callers can compare a value with the one it had before. The query builders turn
 * the two column lists into DataQuery objects for one token by id or a list of tokens, optionally
 * left-joined to systemuser for the user's display name. SetCoreValues stamps createdon on create,
 * and OnDeserializing restores the base table and key names.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	
	/// <summary>
	/// Marked DataContract, yet every value property carries IgnoreDataMember, so
	/// DataContractSerializer skips these typed properties themselves.
	/// </summary>
	[Serializable, DataContract]
	public class SecurityTokenRecord : BusinessData
	{
		/// <summary>
		/// Table name handed to the base constructor and to every DataQuery built here;
		/// OnDeserializing reassigns it because a deserialized instance never runs the constructor.
		/// </summary>
		public const string DatabaseTableName = "securitytoken";
		public const string DatabasePrimaryKeyName = "securitytokenid";
		/// <summary>
		/// Column list for the plain by-id and multiple queries: the primary key first, then every
		/// mapped column except createdon, which only GetAllFields includes.
		/// </summary>
		private string[] GetFields()
		{
			var fields = new string[] {
				DatabasePrimaryKeyName , // Security Token

				"accessauditid", // Access Audit

				"accesstoken", // Access Token

				"applicationid", // Application

				"businessobjectprivilegesjson", // Business Object Privileges

				"datarestrictionsjson", // Data Restrictions

				"deviceid", // Device Id

				"expireon", // Expire On

				"fieldprivilegesjson", // Field Privileges

				"resynctokendatetime", // Resync Token Date Time

				"systemuserid", // System User

				"taskprivilegesjson", // Task Privileges

				"teamsecurityprofilesjson", // Team Security Profiles

				"userapplicationid", // User Application Id

				"usersecurityprofilesjson", // User Security Profiles

				"userteamsjson", // User Teams
			};
			return fields;
		}
		/// <summary>
		/// Alphabetical list of every column including createdon and the key; used by
		/// RetriveByIdQuery when formatted data is asked for, and always by the request-based
		/// listing.
		/// </summary>
		private string[] GetAllFields()
		{
			var fields = new string[] {
				"accessauditid", // Access Audit

				"accesstoken", // Access Token

				"applicationid", // Application

				"businessobjectprivilegesjson", // Business Object Privileges

				"createdon", // Created On

				"datarestrictionsjson", // Data Restrictions

				"deviceid", // Device Id

				"expireon", // Expire On

				"fieldprivilegesjson", // Field Privileges

				"resynctokendatetime", // Resync Token Date Time

				"securitytokenid", // Security Token

				"systemuserid", // System User

				"taskprivilegesjson", // Task Privileges

				"teamsecurityprofilesjson", // Team Security Profiles

				"userapplicationid", // User Application Id

				"usersecurityprofilesjson", // User Security Profiles

				"userteamsjson", // User Teams
			};
			return fields;
		}
		/// <summary>
		/// For instances built in code, this constructor is where the base learns its table and key
		/// names.
		/// </summary>
		public SecurityTokenRecord():base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#region Properties
		/// <summary>
		/// The setter writes straight into the base indexer under the column name, so this string
		/// key must match the entry in GetFields and GetAllFields exactly; a mismatch stores the
		/// value under a column the field lists do not name.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SystemUserId
		{
			get
			{
				return this.GetGuidValue("systemuserid");
			}
			set
			{
				this["systemuserid"] = value;
			}
		}
		/// <summary>
		/// Date columns are returned as stored through GetFieldValue&lt;DateTime?&gt;;
		/// GetLocalExpireOn below is the path that converts for a user's settings.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? ExpireOn
		{
			get
			{
				return this.GetFieldValue<DateTime?>("expireon");
			}
			set
			{
				this["expireon"] = value;
			}
		}
		[IgnoreDataMember]
		public string AccessToken
		{
			get
			{
				return this.GetFieldValue<string>("accesstoken");
			}
			set
			{
				this["accesstoken"] = value;
			}
		}
		[IgnoreDataMember]
		public Guid? ApplicationId
		{
			get
			{
				return this.GetGuidValue("applicationid");
			}
			set
			{
				this["applicationid"] = value;
			}
		}
		[IgnoreDataMember]
		public Guid? DeviceId
		{
			get
			{
				return this.GetGuidValue("deviceid");
			}
			set
			{
				this["deviceid"] = value;
			}
		}
		[IgnoreDataMember]
		public Guid? AccessAuditId
		{
			get
			{
				return this.GetGuidValue("accessauditid");
			}
			set
			{
				this["accessauditid"] = value;
			}
		}
		/// <summary>
		/// The Json properties hold raw JSON text; nothing in this class parses it, so any reader
		/// must deserialize it itself.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectPrivilegesJson
		{
			get
			{
				return this.GetFieldValue<string>("businessobjectprivilegesjson");
			}
			set
			{
				this["businessobjectprivilegesjson"] = value;
			}
		}
		[IgnoreDataMember]
		public string TaskPrivilegesJson
		{
			get
			{
				return this.GetFieldValue<string>("taskprivilegesjson");
			}
			set
			{
				this["taskprivilegesjson"] = value;
			}
		}
		[IgnoreDataMember]
		public string FieldPrivilegesJson
		{
			get
			{
				return this.GetFieldValue<string>("fieldprivilegesjson");
			}
			set
			{
				this["fieldprivilegesjson"] = value;
			}
		}
		[IgnoreDataMember]
		public DateTime? ResyncTokenDateTime
		{
			get
			{
				return this.GetFieldValue<DateTime?>("resynctokendatetime");
			}
			set
			{
				this["resynctokendatetime"] = value;
			}
		}
		[IgnoreDataMember]
		public string UserTeamsJson
		{
			get
			{
				return this.GetFieldValue<string>("userteamsjson");
			}
			set
			{
				this["userteamsjson"] = value;
			}
		}
		[IgnoreDataMember]
		public string UserSecurityProfilesJson
		{
			get
			{
				return this.GetFieldValue<string>("usersecurityprofilesjson");
			}
			set
			{
				this["usersecurityprofilesjson"] = value;
			}
		}
		[IgnoreDataMember]
		public string TeamSecurityProfilesJson
		{
			get
			{
				return this.GetFieldValue<string>("teamsecurityprofilesjson");
			}
			set
			{
				this["teamsecurityprofilesjson"] = value;
			}
		}
		[IgnoreDataMember]
		public Guid? UserApplicationId
		{
			get
			{
				return this.GetGuidValue("userapplicationid");
			}
			set
			{
				this["userapplicationid"] = value;
			}
		}
		[IgnoreDataMember]
		public string DataRestrictionsJson
		{
			get
			{
				return this.GetFieldValue<string>("datarestrictionsjson");
			}
			set
			{
				this["datarestrictionsjson"] = value;
			}
		}


		/// <summary>
		/// Each HasChanged property asks the base change tracker about the same lowercase key its
		/// value property writes, so the two keys must stay identical.
		/// </summary>
		[XmlIgnore]
		public bool SystemUserIdHasChanged
		{
			get
			{
				return this.HasChanged("systemuserid");
			}
		}
		[XmlIgnore]
		public bool ExpireOnHasChanged
		{
			get
			{
				return this.HasChanged("expireon");
			}
		}
		[XmlIgnore]
		public bool AccessTokenHasChanged
		{
			get
			{
				return this.HasChanged("accesstoken");
			}
		}
		[XmlIgnore]
		public bool ApplicationIdHasChanged
		{
			get
			{
				return this.HasChanged("applicationid");
			}
		}
		[XmlIgnore]
		public bool DeviceIdHasChanged
		{
			get
			{
				return this.HasChanged("deviceid");
			}
		}
		[XmlIgnore]
		public bool AccessAuditIdHasChanged
		{
			get
			{
				return this.HasChanged("accessauditid");
			}
		}
		[XmlIgnore]
		public bool BusinessObjectPrivilegesJsonHasChanged
		{
			get
			{
				return this.HasChanged("businessobjectprivilegesjson");
			}
		}
		[XmlIgnore]
		public bool TaskPrivilegesJsonHasChanged
		{
			get
			{
				return this.HasChanged("taskprivilegesjson");
			}
		}
		[XmlIgnore]
		public bool FieldPrivilegesJsonHasChanged
		{
			get
			{
				return this.HasChanged("fieldprivilegesjson");
			}
		}
		[XmlIgnore]
		public bool ResyncTokenDateTimeHasChanged
		{
			get
			{
				return this.HasChanged("resynctokendatetime");
			}
		}
		[XmlIgnore]
		public bool UserTeamsJsonHasChanged
		{
			get
			{
				return this.HasChanged("userteamsjson");
			}
		}
		[XmlIgnore]
		public bool UserSecurityProfilesJsonHasChanged
		{
			get
			{
				return this.HasChanged("usersecurityprofilesjson");
			}
		}
		[XmlIgnore]
		public bool TeamSecurityProfilesJsonHasChanged
		{
			get
			{
				return this.HasChanged("teamsecurityprofilesjson");
			}
		}
		[XmlIgnore]
		public bool UserApplicationIdHasChanged
		{
			get
			{
				return this.HasChanged("userapplicationid");
			}
		}
		[XmlIgnore]
		public bool DataRestrictionsJsonHasChanged
		{
			get
			{
				return this.HasChanged("datarestrictionsjson");
			}
		}


		/// <summary>
		/// Guid columns use GetPreviousGuidValue, matching how the current value is read through
		/// GetGuidValue, while other columns use GetPreviousFieldValue with the same type as their
		/// getter.
		/// </summary>
		[XmlIgnore]
		public Guid? SystemUserIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("systemuserid");
			}
		}
		[XmlIgnore]
		public DateTime? ExpireOnOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<DateTime?>("expireon");
			}
		}
		[XmlIgnore]
		public string AccessTokenOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("accesstoken");
			}
		}
		[XmlIgnore]
		public Guid? ApplicationIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("applicationid");
			}
		}
		[XmlIgnore]
		public Guid? DeviceIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("deviceid");
			}
		}
		[XmlIgnore]
		public Guid? AccessAuditIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("accessauditid");
			}
		}
		[XmlIgnore]
		public string BusinessObjectPrivilegesJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("businessobjectprivilegesjson");
			}
		}
		[XmlIgnore]
		public string TaskPrivilegesJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("taskprivilegesjson");
			}
		}
		[XmlIgnore]
		public string FieldPrivilegesJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("fieldprivilegesjson");
			}
		}
		[XmlIgnore]
		public DateTime? ResyncTokenDateTimeOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<DateTime?>("resynctokendatetime");
			}
		}
		[XmlIgnore]
		public string UserTeamsJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("userteamsjson");
			}
		}
		[XmlIgnore]
		public string UserSecurityProfilesJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("usersecurityprofilesjson");
			}
		}
		[XmlIgnore]
		public string TeamSecurityProfilesJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("teamsecurityprofilesjson");
			}
		}
		[XmlIgnore]
		public Guid? UserApplicationIdOldValue
		{
			get
			{
				return this.GetPreviousGuidValue("userapplicationid");
			}
		}
		[XmlIgnore]
		public string DataRestrictionsJsonOldValue
		{
			get
			{
				return this.GetPreviousFieldValue<string>("datarestrictionsjson");
			}
		}

		#endregion
		#region Custom

		/// <summary>
		/// XmlSerializer and Json.NET both honor a public ShouldSerialize&lt;Property&gt; method;
		/// returning HasValue leaves the element out when the nullable is null instead of writing
		/// an empty value. Only the nullable Guid and DateTime properties have one here; string
		/// properties get no such check.
		/// </summary>
		public bool ShouldSerializeSystemUserId()
		{
			return this.SystemUserId.HasValue;
		}
		public bool ShouldSerializeExpireOn()
		{
			return this.ExpireOn.HasValue;
		}
		public bool ShouldSerializeApplicationId()
		{
			return this.ApplicationId.HasValue;
		}
		public bool ShouldSerializeDeviceId()
		{
			return this.DeviceId.HasValue;
		}
		public bool ShouldSerializeAccessAuditId()
		{
			return this.AccessAuditId.HasValue;
		}
		public bool ShouldSerializeResyncTokenDateTime()
		{
			return this.ResyncTokenDateTime.HasValue;
		}
		public bool ShouldSerializeUserApplicationId()
		{
			return this.UserApplicationId.HasValue;
		}
		#endregion

		#region DAO Helper Methods
		#region For Value Label Fields

		/// <summary>
		/// The user label is read and written through the reference-name helpers on the
		/// systemuserid key, not through the indexer, and has its own HasChanged and OldValue
		/// properties below.
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string SystemUserIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("systemuserid");
			}
			set
			{
				this.SetReferenceFieldValueName("systemuserid", value);
			}
		}

		[XmlIgnore]
		public bool SystemUserIdNameHasChanged
		{
			get
			{
				return this.HasReferenceFieldValueNameChanged("systemuserid");
			}
		}

		[XmlIgnore]
		public string SystemUserIdNameOldValue
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("systemuserid");
			}
		}

		#endregion
		#region For DateTime Fields
		/// <summary>
		/// Get record's value in DateTime type considering the local time of the user
		/// </summary>
		/// <param name="userSetting">IUserSetting object</param>
		/// <returns>Local Date and time value of field. Null if empty value.</returns>
		public DateTime? GetLocalExpireOn(IUserSetting userSetting)
		{
			// Passes the column key and the caller's settings to the base converter; the record
			// holds no user context of its own, so the setting must be supplied on each call.
			return this.GetLocalDateTimeValue("expireon", userSetting);
		}

		/// <summary>
		/// Get record's value in String type formatted to the culture date and time format
		/// </summary>
		/// <param name="userSetting">IUserSetting object</param>
		/// <returns>Formatted Date and time value of field. Null if empty value.</returns>
		public string GetFormattedLocalExpireOn(IUserSetting userSetting)
		{
			return this.GetFormattedLocalDateTimeValue("expireon", userSetting);
		}

		/// <summary>
		/// Get record's value in DateTime type considering the local time of the user
		/// </summary>
		/// <param name="userSetting">IUserSetting object</param>
		/// <returns>Local Date and time value of field. Null if empty value.</returns>
		public DateTime? GetLocalResyncTokenDateTime(IUserSetting userSetting)
		{
			return this.GetLocalDateTimeValue("resynctokendatetime", userSetting);
		}

		/// <summary>
		/// Get record's value in String type formatted to the culture date and time format
		/// </summary>
		/// <param name="userSetting">IUserSetting object</param>
		/// <returns>Formatted Date and time value of field. Null if empty value.</returns>
		public string GetFormattedLocalResyncTokenDateTime(IUserSetting userSetting)
		{
			return this.GetFormattedLocalDateTimeValue("resynctokendatetime", userSetting);
		}

		#endregion

		/// <summary>
		/// Without formatted data only the GetFields columns are selected; with it, the full column
		/// list is added and systemuser.fullname is pulled in under the alias systemuserid_cwname.
		/// The join is a left join, so a token whose systemuserid is null or matches no user is
		/// still returned, just without a label.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var _query = new DataQuery(DatabaseTableName, this.GetFields());
			_query.PrimaryKeyName = DatabasePrimaryKeyName;
			_query.Filter = new DataFilter(LogicalOperator.And);
			if (includeFormattedData)
			{
				_query.AddThisTableFields(this.GetAllFields());
				// Field name and Alias
				_query.Fields.Add(new DataField("fullname", "systemusersystemuserid", "systemuserid_cwname")); // [fullname] is SystemUser's formattedfieldname

				// Relation Field Name and Alias.
				_query.AddThisTableRelationship("systemuser", "systemuserid", "systemuserid", JoinOperator.LeftJoin, "systemusersystemuserid");
			}
			// The key equality is the only condition in the And filter and is added after any
			// join.
			_query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			return _query;
		}

		/// <summary>
		/// Returns an empty And filter and no ordering, so as built it matches every row of the
		/// table.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			var _query = new DataQuery(DatabaseTableName, this.GetFields());
			_query.PrimaryKeyName = DatabasePrimaryKeyName;
			_query.Filter = new DataFilter(LogicalOperator.And);
			return _query;
		}

		/// <summary>
		/// Unlike RetriveByIdQuery, this always selects GetAllFields, and adds the systemuser join
		/// only when IncludeFormattedData is true; a null flag counts as false through
		/// GetValueOrDefault.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var _query = new DataQuery(DatabaseTableName, this.GetAllFields());
			_query.PrimaryKeyName = DatabasePrimaryKeyName;
			_query.Filter = new DataFilter(LogicalOperator.And);
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				_query.Fields.Add(new DataField("fullname", "systemusersystemuserid", "systemuserid_cwname"));
				_query.AddThisTableRelationship("systemuser", "systemuserid", "systemuserid", JoinOperator.LeftJoin, "systemusersystemuserid");

			}

			// Paging
			if (request.UsePaging)
			{
				// When UsePaging is true, both PageNumber and RecordsPerPage must be set, since
				// .Value on a null Nullable throws InvalidOperationException.
				_query.PageNumber = request.PageNumber.Value;
				_query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Sorting
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace any orders already on the query rather than being
				// appended to them.
				_query.Orders.Clear();
				_query.Orders.AddRange(request.SortOptions);
			}
			// The key is always appended last as a tie-breaker. Example: SortOptions [expireon
			// desc] gives expireon desc, securitytokenid asc; with no options the order is
			// securitytokenid asc alone. This keeps rows with equal sort values in a fixed order
			// across pages.
			_query.AddThisTableOrder(_query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

			return _query;
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so the names the constructor would
		/// have passed to the base are restored here before members are read.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion

		/// <summary>
		/// Every operation sets IsValidRecordForUpdate, but only Create touches a column: createdon
		/// gets the current UTC time and is flagged as changed so it counts among the changed
		/// values.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			this.IsValidRecordForUpdate = true;

		    if (operation == AuditOperation.Create)
			{
				this["createdon"] = DateTime.UtcNow;
				this.SetChanged("createdon", true);
			}
        }
    }
}
