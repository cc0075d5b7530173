using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System.Xml.Serialization;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// The TorroVo Sdk entity class that deal with configuser table.
	/// </summary>
	[Serializable]
	[DataContract]
	public partial class ConfigUser : BusinessData
	{
		#region Constructor

		/// <summary>
		/// Initialize the ConfigUser instance for the 'configuser' table.
		/// </summary>
		public ConfigUser() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{ }

		#endregion Constructor

		#region Database Constants

		/// <summary>
		/// Database table name associated with this class.
		/// </summary>
		public const string DatabaseTableName = "configuser";

		/// <summary>
		/// Database Primary Key associated with this class.
		/// </summary>
		public const string DatabasePrimaryKeyName = "configuserid";

		#endregion Database Constants

		#region  Release Table Field List

		/// <summary>
		/// Gets or sets the value of Inactive field.
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			// Every property reads and writes a field bag keyed by the lowercase column name.
			// These keys must match the names in GetFields, GetAllFields and the query conditions,
			// or the value is never loaded or saved.
			get { return this.GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of UserName field.
		/// </summary>
		[IgnoreDataMember]
		public string UserName
		{
			get { return this.GetFieldValue<string>("username"); }
			set { this["username"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of Password field.
		/// </summary>
		[IgnoreDataMember]
		public string Password
		{
			get { return this.GetFieldValue<string>("password"); }
			set { this["password"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of FullName field.
		/// </summary>
		[IgnoreDataMember]
		public string FullName
		{
			get { return this.GetFieldValue<string>("fullname"); }
			set { this["fullname"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of WorkEmail field.
		/// </summary>
		[IgnoreDataMember]
		public string WorkEmail
		{
			get { return this.GetFieldValue<string>("workemail"); }
			set { this["workemail"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of FailedPasswordAttemptCount field.
		/// </summary>
		[IgnoreDataMember]
		public int? FailedPasswordAttemptCount
		{
			get { return this.GetFieldValue<int?>("failedpasswordattemptcount"); }
			set { this["failedpasswordattemptcount"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of LastFailedPasswordAttemptDate field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? LastFailedPasswordAttemptDate
		{
			get { return this.GetFieldValue<DateTime?>("lastfailedpasswordattemptdate"); }
			set { this["lastfailedpasswordattemptdate"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of AccountLockedOutDate field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? AccountLockedOutDate
		{
			get { return this.GetFieldValue<DateTime?>("accountlockedoutdate"); }
			set { this["accountlockedoutdate"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of IsAccountLocked field.
		/// </summary>
		[IgnoreDataMember]
		public bool? IsAccountLocked
		{
			get { return this.GetFieldValue<bool?>("isaccountlocked"); }
			set { this["isaccountlocked"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of ResetPasswordId field.
		/// </summary>
		[IgnoreDataMember]
		public Guid? ResetPasswordId
		{
			// Guid columns go through GetGuidValue rather than GetFieldValue<Guid?>, and the same
			// applies to PinId and SecurityRoleId.
			get { return this.GetGuidValue("resetpasswordid"); }
			set { this["resetpasswordid"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of ResetPasswordIdExpiry field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? ResetPasswordIdExpiry
		{
			get { return this.GetFieldValue<DateTime?>("resetpasswordidexpiry"); }
			set { this["resetpasswordidexpiry"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of LastPasswordChangedDate field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? LastPasswordChangedDate
		{
			get { return this.GetFieldValue<DateTime?>("lastpasswordchangeddate"); }
			set { this["lastpasswordchangeddate"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of Pin field.
		/// </summary>
		[IgnoreDataMember]
		public string Pin
		{
			// The PIN is held as a string, so values with leading zeros keep them.
			get { return this.GetFieldValue<string>("pin"); }
			set { this["pin"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of PinExpiry field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? PinExpiry
		{
			get { return this.GetFieldValue<DateTime?>("pinexpiry"); }
			set { this["pinexpiry"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of PinId field.
		/// </summary>
		[IgnoreDataMember]
		public Guid? PinId
		{
			get { return this.GetGuidValue("pinid"); }
			set { this["pinid"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of LastLoginDate field.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? LastLoginDate
		{
			get { return this.GetFieldValue<DateTime?>("lastlogindate"); }
			set { this["lastlogindate"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of SecurityRoleId field.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SecurityRoleId
		{
			// SecurityRoleId is the foreign key behind the securityroleid_cwname display name that
			// the queries join in.
			get { return this.GetGuidValue("securityroleid"); }
			set { this["securityroleid"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of FailedPinAttemptCount field.
		/// </summary>
		[IgnoreDataMember]
		public int? FailedPinAttemptCount
		{
			get { return this.GetFieldValue<int?>("failedpinattemptcount"); }
			set { this["failedpinattemptcount"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of NotifyFailedUpgrades field.
		/// </summary>
		[IgnoreDataMember]
		public bool? NotifyFailedUpgrades
		{
			get { return this.GetFieldValue<bool?>("notifyfailedupgrades"); }
			set { this["notifyfailedupgrades"] = value; }
		}

		/// <summary>
		/// Gets or sets the value of NotifyFinishedUpgrades field.
		/// </summary>
		[IgnoreDataMember]
		public bool? NotifyFinishedUpgrades
		{
			get { return this.GetFieldValue<bool?>("notifyfinishedupgrades"); }
			set { this["notifyfinishedupgrades"] = value; }
		}

		#endregion  Release Table Field List

		#region Has Changed Properties

		/// <summary>
		/// Gets a value indicating whether Inactive field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			// The change flags depend on the base tracking each indexer write. ValidateRecord uses
			// the same HasChanged keys to decide which required checks run on update.
			get { return this.HasChanged("inactive"); }
		}

		/// <summary>
		/// Gets a value indicating whether UserName field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool UserNameHasChanged
		{
			get { return this.HasChanged("username"); }
		}

		/// <summary>
		/// Gets a value indicating whether Password field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool PasswordHasChanged
		{
			get { return this.HasChanged("password"); }
		}

		/// <summary>
		/// Gets a value indicating whether FullName field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool FullNameHasChanged
		{
			get { return this.HasChanged("fullname"); }
		}

		/// <summary>
		/// Gets a value indicating whether WorkEmail field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool WorkEmailHasChanged
		{
			get { return this.HasChanged("workemail"); }
		}

		/// <summary>
		/// Gets a value indicating whether FailedPasswordAttemptCount field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool FailedPasswordAttemptCountHasChanged
		{
			get { return this.HasChanged("failedpasswordattemptcount"); }
		}

		/// <summary>
		/// Gets a value indicating whether LastFailedPasswordAttemptDate field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool LastFailedPasswordAttemptDateHasChanged
		{
			get { return this.HasChanged("lastfailedpasswordattemptdate"); }
		}

		/// <summary>
		/// Gets a value indicating whether AccountLockedOutDate field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool AccountLockedOutDateHasChanged
		{
			get { return this.HasChanged("accountlockedoutdate"); }
		}

		/// <summary>
		/// Gets a value indicating whether IsAccountLocked field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool IsAccountLockedHasChanged
		{
			get { return this.HasChanged("isaccountlocked"); }
		}

		/// <summary>
		/// Gets a value indicating whether ResetPasswordId field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool ResetPasswordIdHasChanged
		{
			get { return this.HasChanged("resetpasswordid"); }
		}

		/// <summary>
		/// Gets a value indicating whether ResetPasswordIdExpiry field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool ResetPasswordIdExpiryHasChanged
		{
			get { return this.HasChanged("resetpasswordidexpiry"); }
		}

		/// <summary>
		/// Gets a value indicating whether LastPasswordChangedDate field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool LastPasswordChangedDateHasChanged
		{
			get { return this.HasChanged("lastpasswordchangeddate"); }
		}

		/// <summary>
		/// Gets a value indicating whether Pin field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool PinHasChanged
		{
			get { return this.HasChanged("pin"); }
		}

		/// <summary>
		/// Gets a value indicating whether PinExpiry field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool PinExpiryHasChanged
		{
			get { return this.HasChanged("pinexpiry"); }
		}

		/// <summary>
		/// Gets a value indicating whether PinId field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool PinIdHasChanged
		{
			get { return this.HasChanged("pinid"); }
		}

		/// <summary>
		/// Gets a value indicating whether LastLoginDate field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool LastLoginDateHasChanged
		{
			get { return this.HasChanged("lastlogindate"); }
		}

		/// <summary>
		/// Gets a value indicating whether SecurityRoleId field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool SecurityRoleIdHasChanged
		{
			get { return this.HasChanged("securityroleid"); }
		}

		/// <summary>
		/// Gets a value indicating whether FailedPinAttemptCount field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool FailedPinAttemptCountHasChanged
		{
			get { return this.HasChanged("failedpinattemptcount"); }
		}

		/// <summary>
		/// Gets a value indicating whether NotifyFailedUpgrades field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool NotifyFailedUpgradesHasChanged
		{
			get { return this.HasChanged("notifyfailedupgrades"); }
		}

		/// <summary>
		/// Gets a value indicating whether NotifyFinishedUpgrades field value has been changed.
		/// </summary>
		[XmlIgnore]
		public bool NotifyFinishedUpgradesHasChanged
		{
			get { return this.HasChanged("notifyfinishedupgrades"); }
		}

		#endregion Has Changed Properties

		#region Return Previous Value Properties

		/// <summary>
		/// Gets the value of the Inactive field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			// Each old-value property returns the value held before the first change, using the
			// same key as its property. Read it before saving if an audit needs the prior value.
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>
		/// Gets the value of the UserName field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string UserNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("username"); }
		}

		/// <summary>
		/// Gets the value of the Password field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string PasswordOldValue
		{
			get { return this.GetPreviousFieldValue<string>("password"); }
		}

		/// <summary>
		/// Gets the value of the FullName field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string FullNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("fullname"); }
		}

		/// <summary>
		/// Gets the value of the WorkEmail field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string WorkEmailOldValue
		{
			get { return this.GetPreviousFieldValue<string>("workemail"); }
		}

		/// <summary>
		/// Gets the value of the FailedPasswordAttemptCount field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public int? FailedPasswordAttemptCountOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("failedpasswordattemptcount"); }
		}

		/// <summary>
		/// Gets the value of the LastFailedPasswordAttemptDate field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? LastFailedPasswordAttemptDateOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("lastfailedpasswordattemptdate"); }
		}

		/// <summary>
		/// Gets the value of the AccountLockedOutDate field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? AccountLockedOutDateOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("accountlockedoutdate"); }
		}

		/// <summary>
		/// Gets the value of the IsAccountLocked field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public bool? IsAccountLockedOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("isaccountlocked"); }
		}

		/// <summary>
		/// Gets the value of the ResetPasswordId field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public Guid? ResetPasswordIdOldValue
		{
			// Guid old values use GetPreviousGuidValue, matching how the current Guid values are
			// read.
			get { return this.GetPreviousGuidValue("resetpasswordid"); }
		}

		/// <summary>
		/// Gets the value of the ResetPasswordIdExpiry field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? ResetPasswordIdExpiryOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("resetpasswordidexpiry"); }
		}

		/// <summary>
		/// Gets the value of the LastPasswordChangedDate field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? LastPasswordChangedDateOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("lastpasswordchangeddate"); }
		}

		/// <summary>
		/// Gets the value of the Pin field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string PinOldValue
		{
			get { return this.GetPreviousFieldValue<string>("pin"); }
		}

		/// <summary>
		/// Gets the value of the PinExpiry field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? PinExpiryOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("pinexpiry"); }
		}

		/// <summary>
		/// Gets the value of the PinId field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public Guid? PinIdOldValue
		{
			get { return this.GetPreviousGuidValue("pinid"); }
		}

		/// <summary>
		/// Gets the value of the LastLoginDate field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public DateTime? LastLoginDateOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("lastlogindate"); }
		}

		/// <summary>
		/// Gets the value of the SecurityRoleId field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public Guid? SecurityRoleIdOldValue
		{
			get { return this.GetPreviousGuidValue("securityroleid"); }
		}

		/// <summary>
		/// Gets the value of the FailedPinAttemptCount field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public int? FailedPinAttemptCountOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("failedpinattemptcount"); }
		}

		/// <summary>
		/// Gets the value of the NotifyFailedUpgrades field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public bool? NotifyFailedUpgradesOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("notifyfailedupgrades"); }
		}

		/// <summary>
		/// Gets the value of the NotifyFinishedUpgrades field value before it was changed.
		/// </summary>
		[XmlIgnore]
		public bool? NotifyFinishedUpgradesOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("notifyfinishedupgrades"); }
		}

		#endregion Return Previous Value Properties

		#region Conditional Serialization Methods

		/// <summary>
		/// Specifies whether the 'Inactive' property should be serialize.
		/// </summary>
		public bool ShouldSerializeInactive()
		{
            // XmlSerializer calls ShouldSerialize<Name> by convention. When the nullable value has
            // no value, the element is left out instead of being written empty.
            return this.Inactive.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'FailedPasswordAttemptCount' property should be serialize.
		/// </summary>
		public bool ShouldSerializeFailedPasswordAttemptCount()
		{
            return this.FailedPasswordAttemptCount.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'LastFailedPasswordAttemptDate' property should be serialize.
		/// </summary>
		public bool ShouldSerializeLastFailedPasswordAttemptDate()
		{
            return this.LastFailedPasswordAttemptDate.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'AccountLockedOutDate' property should be serialize.
		/// </summary>
		public bool ShouldSerializeAccountLockedOutDate()
		{
            return this.AccountLockedOutDate.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'IsAccountLocked' property should be serialize.
		/// </summary>
		public bool ShouldSerializeIsAccountLocked()
		{
            return this.IsAccountLocked.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'ResetPasswordId' property should be serialize.
		/// </summary>
		public bool ShouldSerializeResetPasswordId()
		{
            // A null reset id is omitted from the XML, so a reader cannot tell an unset value from
            // an absent one.
            return this.ResetPasswordId.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'ResetPasswordIdExpiry' property should be serialize.
		/// </summary>
		public bool ShouldSerializeResetPasswordIdExpiry()
		{
            return this.ResetPasswordIdExpiry.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'LastPasswordChangedDate' property should be serialize.
		/// </summary>
		public bool ShouldSerializeLastPasswordChangedDate()
		{
            return this.LastPasswordChangedDate.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'PinExpiry' property should be serialize.
		/// </summary>
		public bool ShouldSerializePinExpiry()
		{
            return this.PinExpiry.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'PinId' property should be serialize.
		/// </summary>
		public bool ShouldSerializePinId()
		{
            return this.PinId.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'LastLoginDate' property should be serialize.
		/// </summary>
		public bool ShouldSerializeLastLoginDate()
		{
            return this.LastLoginDate.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'SecurityRoleId' property should be serialize.
		/// </summary>
		public bool ShouldSerializeSecurityRoleId()
		{
            return this.SecurityRoleId.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'FailedPinAttemptCount' property should be serialize.
		/// </summary>
		public bool ShouldSerializeFailedPinAttemptCount()
		{
            return this.FailedPinAttemptCount.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'NotifyFailedUpgrades' property should be serialize.
		/// </summary>
		public bool ShouldSerializeNotifyFailedUpgrades()
		{
            return this.NotifyFailedUpgrades.HasValue;
		}

		/// <summary>
		/// Specifies whether the 'NotifyFinishedUpgrades' property should be serialize.
		/// </summary>
		public bool ShouldSerializeNotifyFinishedUpgrades()
		{
            return this.NotifyFinishedUpgrades.HasValue;
		}

		#endregion Conditional Serialization Methods

		#region Reference Fields

		/// <summary>
		/// Gets the name of SecurityRole.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string SecurityRoleIdName
		{
			// This only sets the display name cached for securityroleid. It does not change the
			// SecurityRoleId key itself.
			get { return this.GetReferenceFieldValueName("securityroleid"); }
			set { this.SetReferenceFieldValueName("securityroleid", value); }
		}

		/// <summary>
		/// Returns a value indicating whether the securityroleid value has changed.
		/// </summary>
		[XmlIgnore]
		public bool SecurityRoleIdNameHasChanged
		{
			// This tracks changes to the cached role display name, separately from
			// SecurityRoleIdHasChanged.
			get { return this.HasReferenceFieldValueNameChanged("securityroleid"); }
		}

		/// <summary>
		/// Returns the securityroleid value before it was changed.
		/// </summary>
		[XmlIgnore]
		public string SecurityRoleIdNameOldValue
		{
			// The prior display name is kept alongside the prior role id returned by
			// SecurityRoleIdOldValue.
			get { return this.GetPreviousReferenceFieldValueName("securityroleid"); }
		}

		#endregion Reference Fields

		#region Query methods

		/// <summary>
		/// Returns the data query to use when retrieving a specific Configusers using specified PK.
		/// </summary>
		/// <param name="id">Configusers id specify for filtering.</param>
		/// <param name="includeFormattedData">Specify true if you want to include the 'name' of the related entity when managing drop down</param>
		/// <returns>Returns the data query to use when retrieving a specific Configusers using PK.</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// GetFields leaves out createdby, createdon, modifiedby and modifiedon. A plain by-id
			// fetch therefore returns no audit columns unless formatted data is requested.
			DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			if (includeFormattedData)
			{
				// Formatted data adds the full field list, including the audit columns that the
				// joins below resolve to names.
				query.AddThisTableFields(GetAllFields());
				// The second argument is a join alias and must equal the alias given to the
				// matching relationship below. If the two differ, the *_cwname column has no
				// source.
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));

				// This left join keeps the user row even when the createdby user no longer exists
				// or is null. In that case createdby_cwname comes back empty.
				query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
				// The role join is also a left join, so a user with no security role is still
				// returned.
				query.AddThisTableRelationship("securityrole", "securityroleid", "securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid");
			}

			// The filter is a single primary-key equality. At most one row matches, and the joins
			// do not multiply rows because each joins on a single key.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}
		
		/// <summary>
		/// Returns the default data query for retrieving this entity.
		/// </summary>
		/// <returns>Returns the standard data query for multiple Configusers</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// Unlike the request-driven overload, this default query always includes the
			// display-name fields and their joins.
			DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				Fields =
				{
					new DataField("fullname", "configusercreatedby", "createdby_cwname"),
					new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),
					new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"),
				}
			};

			// The join aliases must match the aliases used in the Fields initializer above.
			query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "createdby", JoinOperator.LeftJoin, "configusercreatedby");
			query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			query.AddThisTableRelationship("securityrole", "securityroleid", "securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid");

			return query;
		}
		
		/// <summary>
		/// Resolve query for retrieving multiple records.
		/// </summary>
		/// <param name="request">Specify the Retrieve multiple request.</param>
		/// <returns>Returns the multiple Configusers data query instance</returns>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// The request-driven list query always selects GetAllFields, including the audit
			// columns, whether or not formatted data is requested.
			DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			// The comparison with true treats a null IncludeFormattedData as false.
			if (request.IncludeFormattedData == true)
			{
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));

				query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				query.AddThisTableRelationship(DatabaseTableName, DatabasePrimaryKeyName, "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
				query.AddThisTableRelationship("securityrole", "securityroleid", "securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid");
			}

			// Indicate usage of paging
			if (request.UsePaging == true)
			{
				// When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
				// .Value throws on a null nullable. For example, page 3 with 25 per page gives
				// rows 51 to 75.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Apply sorting
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace any existing orders. The primary-key order is then
				// appended last as a tie-breaker, so rows with equal sort values keep a stable
				// order across pages.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// Apply default sorting from the primary key
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// Apply criteria using or condition
			if (request.SearchBy.IsNotEmpty())
			{
				// The search group is an OR nested inside the top-level AND filter. With SearchBy
				// "ann", a row matches if either username or fullname contains "ann".
				DataFilter searchFilter = query.Filter.AddFilter(LogicalOperator.Or);
				// The condition uses query.TableAlias so that it targets the configuser table
				// rather than a joined table that also has a fullname column.
				searchFilter.AddCondition(query.TableAlias, "username", ConditionOperatorType.Contains, request.SearchBy);
				searchFilter.AddCondition(query.TableAlias, "fullname", ConditionOperatorType.Contains, request.SearchBy);
			}

			return query;
		}
		#endregion Query methods
	}
}
