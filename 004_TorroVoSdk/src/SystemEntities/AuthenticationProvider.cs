/*
 * Holds an authentication provider's settings as plain serializable properties for caching, and
 * converts between them and the field-based AuthenticationProviderRecord. The cache loads data
 * with RetrieveByIdQuery or RetrieveMultipleQuery, which select every AuthenticationProviderRecord
 * column. SetValue is then called once per returned column, routing it to the matching property by
 * lower-cased name. ToBusinessData goes the other way and writes each property into a new record.
 * GetPasswordRules turns the password minimums into a rules object with a display message for each
 * minimum above zero, localized when a string manager is given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Security;

using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class AuthenticationProvider : CachedInstance, ICacheData
	{
		/// <summary>
		/// These constants repeat those of AuthenticationProviderRecord, so both classes address
		/// the same table and key column.
		/// </summary>
		public const string DatabaseTableName = "authenticationprovider";
		public const string DatabasePrimaryKeyName = "authenticationproviderid";
		public const string PrimaryFieldName = "name";

		public AuthenticationProvider() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		/// <summary>
		/// Unlike the record class, whose properties are ignored by the serializer, each property
		/// here carries [DataMember], so data contract serialization writes it directly.
		/// </summary>
		[DataMember]
		public int? AccountLockoutDuration { get; set; }

		[DataMember]
		public int? AccountLockoutThreshold { get; set; }

		[DataMember]
		public int? DefaultPinReceivingMethodId { get; set; }

		[DataMember]
		public bool? EnableAccountLocking { get; set; }

		[DataMember]
		public bool? EnableTwoFactorAuthentication { get; set; }

		[DataMember]
		public int? EnforcePasswordHistory { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public bool? IsDefault { get; set; }

		[DataMember]
		public int? MaximumPasswordAge { get; set; }

		[DataMember]
		public int? MaxInvalidPinAttemptAllowed { get; set; }

		[DataMember]
		public int? MinimumLowercaseLetters { get; set; }

		[DataMember]
		public int? MinimumNumericCharacters { get; set; }

		[DataMember]
		public int? MinimumPasswordAge { get; set; }

		[DataMember]
		public int? MinimumPasswordLength { get; set; }

		[DataMember]
		public int? MinimumSpecialCharacters { get; set; }

		[DataMember]
		public int? MinimumUppercaseLetters { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public int? NumberOfPinDigits { get; set; }

		[DataMember]
		public int? PasswordResetExpireIn { get; set; }

		[DataMember]
		public int? PinExpireIn { get; set; }

		[DataMember]
		public int? ProviderTypeId { get; set; }

		[DataMember]
		public int? ResetAccountLockoutCounterAfter { get; set; }

		[DataMember]
		public string SpecialCharactersAllowed { get; set; }

		#region CachedInstance implement

		/// <summary>
		/// Builds a query for the one row whose primary key equals id, selecting the full record
		/// column list under an And filter.
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// The column list includes createdby, createdon, modifiedby, modifiedon and
			// validforexport, which have no case in SetValue and so are dropped when the result is
			// copied in.
			DataQuery query = new DataQuery(DatabaseTableName, AuthenticationProviderRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// With includeInactive true no condition is added and every row is returned; with false,
		/// only rows whose inactive column equals false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery query = new DataQuery(DatabaseTableName, AuthenticationProviderRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};

			if (!includeInactive)
			{
				query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			}

			return query;
		}

		/// <summary>
		/// Receives one column at a time. A null value returns at once, so the property keeps
		/// whatever it already held (null on a new instance). Names are lower-cased before
		/// matching, so column case does not matter, and unknown names fall through the switch and
		/// are ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null) return;

			switch (field.ToLower())
			{
				// Each cast unboxes directly, so the boxed value must already be of the exact
				// type: an int column arriving as a long, for example, throws InvalidCastException
				// rather than converting.
				case "accountlockoutduration":
					this.AccountLockoutDuration = (int?)value;
					break;
				case "accountlockoutthreshold":
					this.AccountLockoutThreshold = (int?)value;
					break;
				case "defaultpinreceivingmethodid":
					this.DefaultPinReceivingMethodId = (int?)value;
					break;
				case "enableaccountlocking":
					this.EnableAccountLocking = (bool?)value;
					break;
				case "enabletwofactorauthentication":
					this.EnableTwoFactorAuthentication = (bool?)value;
					break;
				case "enforcepasswordhistory":
					this.EnforcePasswordHistory = (int?)value;
					break;
				case "inactive":
					this.Inactive = (bool?)value;
					break;
				case "isdefault":
					this.IsDefault = (bool?)value;
					break;
				case "maximumpasswordage":
					this.MaximumPasswordAge = (int?)value;
					break;
				case "maxinvalidpinattemptallowed":
					this.MaxInvalidPinAttemptAllowed = (int?)value;
					break;
				case "minimumlowercaseletters":
					this.MinimumLowercaseLetters = (int?)value;
					break;
				case "minimumnumericcharacters":
					this.MinimumNumericCharacters = (int?)value;
					break;
				case "minimumpasswordage":
					this.MinimumPasswordAge = (int?)value;
					break;
				case "minimumpasswordlength":
					this.MinimumPasswordLength = (int?)value;
					break;
				case "minimumspecialcharacters":
					this.MinimumSpecialCharacters = (int?)value;
					break;
				case "minimumuppercaseletters":
					this.MinimumUppercaseLetters = (int?)value;
					break;
				case "name":
					this.Name = (string)value;
					break;
				case "numberofpindigits":
					this.NumberOfPinDigits = (int?)value;
					break;
				case "passwordresetexpirein":
					this.PasswordResetExpireIn = (int?)value;
					break;
				case "pinexpirein":
					this.PinExpireIn = (int?)value;
					break;
				case "providertypeid":
					this.ProviderTypeId = (int?)value;
					break;
				case "resetaccountlockoutcounterafter":
					this.ResetAccountLockoutCounterAfter = (int?)value;
					break;
				case "specialcharactersallowed":
					this.SpecialCharactersAllowed = (string)value;
					break;
				// The key sets both DataId and Id to the same Guid, and CacheGroupId1 later reads
				// DataId.
				case "authenticationproviderid":
					this.DataId = ToGuid(value).Value;
					this.Id = DataId;
					break;
			}
		}

		/// <summary>
		/// Every property is written, nulls included. The primary key is added only when DataId is
		/// not Guid.Empty, so an instance that was never loaded yields a record with no key entry.
		/// The "as T" conversion returns null when T is not a type the record can be cast to.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			AuthenticationProviderRecord record = new AuthenticationProviderRecord
			{
				["accountlockoutduration"] = this.AccountLockoutDuration,
				["accountlockoutthreshold"] = this.AccountLockoutThreshold,
				["defaultpinreceivingmethodid"] = this.DefaultPinReceivingMethodId,
				["enableaccountlocking"] = this.EnableAccountLocking,
				["enabletwofactorauthentication"] = this.EnableTwoFactorAuthentication,
				["enforcepasswordhistory"] = this.EnforcePasswordHistory,
				["inactive"] = this.Inactive,
				["isdefault"] = this.IsDefault,
				["maximumpasswordage"] = this.MaximumPasswordAge,
				["maxinvalidpinattemptallowed"] = this.MaxInvalidPinAttemptAllowed,
				["minimumlowercaseletters"] = this.MinimumLowercaseLetters,
				["minimumnumericcharacters"] = this.MinimumNumericCharacters,
				["minimumpasswordage"] = this.MinimumPasswordAge,
				["minimumpasswordlength"] = this.MinimumPasswordLength,
				["minimumspecialcharacters"] = this.MinimumSpecialCharacters,
				["minimumuppercaseletters"] = this.MinimumUppercaseLetters,
				["name"] = this.Name,
				["numberofpindigits"] = this.NumberOfPinDigits,
				["passwordresetexpirein"] = this.PasswordResetExpireIn,
				["pinexpirein"] = this.PinExpireIn,
				["providertypeid"] = this.ProviderTypeId,
				["resetaccountlockoutcounterafter"] = this.ResetAccountLockoutCounterAfter,
				["specialcharactersallowed"] = this.SpecialCharactersAllowed
			};

			if (this.DataId != Guid.Empty)
			{
				record["authenticationproviderid"] = this.DataId;
			}

			return record as T;
		}
		#endregion

		#region ICacheData

		/// <summary>
		/// The cache is keyed only by DataId: storage by name and by either group id is switched
		/// off, and the related field names are empty.
		/// </summary>
		public Guid CacheGroupId1 { get { return DataId; } }

		public bool StoreByName { get { return false; } }

		public bool StoreByGroupId1 { get { return false; } }

		public bool StoreByGroupId2 { get { return false; } }

		public Guid CacheGroupId2 { get { return Guid.Empty; } }

		public string GroupId1Field { get { return string.Empty; } }

		public string GroupId2Field { get { return string.Empty; } }

		public string CacheNameField { get { return string.Empty; } }

		#endregion ICacheData

		/// <summary>
		/// The numeric minimums and the allowed special characters are copied unconditionally; each
		/// message is set only when its minimum is above zero. With a null localizedStringManager
		/// the message is the English format string. Otherwise, GetTextByName is called with a
		/// resource key and that English text as its default. Example: MinimumPasswordLength 8 with
		/// no manager gives "A minimum of 8 characters".
		/// </summary>
		public AuthProviderPasswordComplexityRules GetPasswordRules(Interface.ILocalizedStringManager localizedStringManager)
		{
			AuthProviderPasswordComplexityRules passwordComplexity = new AuthProviderPasswordComplexityRules()
			{
				MinimumLowercaseLetters = this.MinimumLowercaseLetters,
				MinimumNumericCharacters = this.MinimumNumericCharacters,
				MinimumPasswordLength = this.MinimumPasswordLength,
				MinimumSpecialCharacters = this.MinimumSpecialCharacters,
				MinimumUppercaseLetters = this.MinimumUppercaseLetters,
				SpecialCharactersAllowed = this.SpecialCharactersAllowed
			};

			// GetValueOrDefault(0) treats null as 0, so a null, zero or negative minimum leaves
			// the message unset.
			if (this.MinimumLowercaseLetters.GetValueOrDefault(0) > 0)
			{
				passwordComplexity.MinimumLowercaseLettersMessage = localizedStringManager == null
																	? string.Format("A minimum of {0} lower case letters", this.MinimumLowercaseLetters)
																	: localizedStringManager.GetTextByName("Widget.PasswordPromptControl.MinLower", string.Format("A minimum of {0} lower case letters", this.MinimumLowercaseLetters));
			}

			if (this.MinimumPasswordLength.GetValueOrDefault(0) > 0)
			{
				passwordComplexity.MinimumPasswordLengthMessage = localizedStringManager == null
																? string.Format("A minimum of {0} characters", this.MinimumPasswordLength)
																: localizedStringManager.GetTextByName("Widget.PasswordPromptControl.MinLength", string.Format("A minimum of {0} characters", this.MinimumPasswordLength));
			}

			// The special-character message also needs a non-blank allowed set. A minimum of 2
			// with an empty or whitespace SpecialCharactersAllowed still copies the 2 into the
			// rules but produces no message.
			if (this.MinimumSpecialCharacters.GetValueOrDefault(0) > 0 &&
				!string.IsNullOrWhiteSpace(this.SpecialCharactersAllowed))
			{
				passwordComplexity.MinimumSpecialCharactersMessage = localizedStringManager == null
																	? string.Format("A minimum of {0} of the following special characters: {1}", this.MinimumSpecialCharacters, this.SpecialCharactersAllowed)
																	: localizedStringManager.GetTextByName("Widget.PasswordPromptControl.MinSpecialChar", string.Format("A minimum of {0} of the following special characters: {1}", this.MinimumSpecialCharacters, this.SpecialCharactersAllowed));
			}

			if (this.MinimumUppercaseLetters.GetValueOrDefault(0) > 0)
			{
				passwordComplexity.MinimumUppercaseLettersMessage = localizedStringManager == null
																	? string.Format("A minimum of {0} capital letters", this.MinimumUppercaseLetters)
																	: localizedStringManager.GetTextByName("Widget.PasswordPromptControl.MinUpper", string.Format("A minimum of {0} capital letters", this.MinimumUppercaseLetters));
			}

			if (this.MinimumNumericCharacters.GetValueOrDefault(0) > 0)
			{
				passwordComplexity.MinimumNumericCharactersMessage = localizedStringManager == null
																	? string.Format("A minimum of {0} numeric characters", this.MinimumNumericCharacters)
																	: localizedStringManager.GetTextByName("Widget.PasswordPromptControl.MinNum", string.Format("A minimum of {0} numeric characters", this.MinimumNumericCharacters));
			}

			return passwordComplexity;
		}
	}
}
