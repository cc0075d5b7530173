/*
 * Represents a row of the authenticationprovider table as a BusinessData record whose typed
 * properties wrap base field entries keyed by column name. GetFieldNames supplies the full column
 * list used by the query builders. The static RetriveByIdQuery and the internal
 * RetrieveMultipleQuery can call AppendDisplayNameData, which adds left joins to option set values
 * and system users and returns their display text as extra columns ending in "_cwname".
 * RetrieveMultipleQuery also applies the request's paging, sorting and name search.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class AuthenticationProviderRecord : BusinessData
	{
		public const string DatabaseTableName = "authenticationprovider";
		public const string DatabasePrimaryKeyName = "authenticationproviderid";
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// A new array is built on each call, so callers may change the result freely. It includes
		/// audit and export columns that have no typed property on this class.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				"accountlockoutduration",
				"accountlockoutthreshold",
				DatabasePrimaryKeyName,
				"createdby",
				"createdon",
				"defaultpinreceivingmethodid",
				"enableaccountlocking",
				"enabletwofactorauthentication",
				"enforcepasswordhistory",
				"inactive",
				"isdefault",
				"maximumpasswordage",
				"maxinvalidpinattemptallowed",
				"minimumlowercaseletters",
				"minimumnumericcharacters",
				"minimumpasswordage",
				"minimumpasswordlength",
				"minimumspecialcharacters",
				"minimumuppercaseletters",
				"modifiedby",
				"modifiedon",
				PrimaryFieldName,
				"numberofpindigits",
				"passwordresetexpirein",
				"pinexpirein",
				"providertypeid",
				"resetaccountlockoutcounterafter",
				"specialcharactersallowed",
				"validforexport"
			};
		}

		public AuthenticationProviderRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		/// <summary>
		/// Each typed property reads and writes the base field entry named by the lower-case column
		/// string, the same strings the Fields class exposes; the serializer skips these
		/// properties.
		/// </summary>
		[IgnoreDataMember]
		public int? AccountLockoutDuration
		{
			get { return GetFieldValue<int?>("accountlockoutduration"); }
			set { this["accountlockoutduration"] = value; }
		}

		[IgnoreDataMember]
		public int? AccountLockoutThreshold
		{
			get { return GetFieldValue<int?>("accountlockoutthreshold"); }
			set { this["accountlockoutthreshold"] = value; }
		}

		[IgnoreDataMember]
		public int? DefaultPinReceivingMethodId
		{
			get { return GetFieldValue<int?>("defaultpinreceivingmethodid"); }
			set { this["defaultpinreceivingmethodid"] = value; }
		}

		[IgnoreDataMember]
		public bool? EnableAccountLocking
		{
			get { return GetFieldValue<bool?>("enableaccountlocking"); }
			set { this["enableaccountlocking"] = value; }
		}

		[IgnoreDataMember]
		public bool? EnableTwoFactorAuthentication
		{
			get { return GetFieldValue<bool?>("enabletwofactorauthentication"); }
			set { this["enabletwofactorauthentication"] = value; }
		}

		[IgnoreDataMember]
		public int? EnforcePasswordHistory
		{
			get { return GetFieldValue<int?>("enforcepasswordhistory"); }
			set { this["enforcepasswordhistory"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public bool? IsDefault
		{
			get { return GetFieldValue<bool?>("isdefault"); }
			set { this["isdefault"] = value; }
		}

		[IgnoreDataMember]
		public int? MaximumPasswordAge
		{
			get { return GetFieldValue<int?>("maximumpasswordage"); }
			set { this["maximumpasswordage"] = value; }
		}

		[IgnoreDataMember]
		public int? MaxInvalidPinAttemptAllowed
		{
			get { return GetFieldValue<int?>("maxinvalidpinattemptallowed"); }
			set { this["maxinvalidpinattemptallowed"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumLowercaseLetters
		{
			get { return GetFieldValue<int?>("minimumlowercaseletters"); }
			set { this["minimumlowercaseletters"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumNumericCharacters
		{
			get { return GetFieldValue<int?>("minimumnumericcharacters"); }
			set { this["minimumnumericcharacters"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumPasswordAge
		{
			get { return GetFieldValue<int?>("minimumpasswordage"); }
			set { this["minimumpasswordage"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumPasswordLength
		{
			get { return GetFieldValue<int?>("minimumpasswordlength"); }
			set { this["minimumpasswordlength"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumSpecialCharacters
		{
			get { return GetFieldValue<int?>("minimumspecialcharacters"); }
			set { this["minimumspecialcharacters"] = value; }
		}

		[IgnoreDataMember]
		public int? MinimumUppercaseLetters
		{
			get { return GetFieldValue<int?>("minimumuppercaseletters"); }
			set { this["minimumuppercaseletters"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public int? NumberOfPinDigits
		{
			get { return GetFieldValue<int?>("numberofpindigits"); }
			set { this["numberofpindigits"] = value; }
		}

		[IgnoreDataMember]
		public int? PasswordResetExpireIn
		{
			get { return GetFieldValue<int?>("passwordresetexpirein"); }
			set { this["passwordresetexpirein"] = value; }
		}

		[IgnoreDataMember]
		public int? PinExpireIn
		{
			get { return GetFieldValue<int?>("pinexpirein"); }
			set { this["pinexpirein"] = value; }
		}

		[IgnoreDataMember]
		public int? ProviderTypeId
		{
			get { return GetFieldValue<int?>("providertypeid"); }
			set { this["providertypeid"] = value; }
		}

		[IgnoreDataMember]
		public int? ResetAccountLockoutCounterAfter
		{
			get { return GetFieldValue<int?>("resetaccountlockoutcounterafter"); }
			set { this["resetaccountlockoutcounterafter"] = value; }
		}

		[IgnoreDataMember]
		public string SpecialCharactersAllowed
		{
			get { return GetFieldValue<string>("specialcharactersallowed"); }
			set { this["specialcharactersallowed"] = value; }
		}

		/// <summary>
		/// These read and write a name tied to the defaultpinreceivingmethodid column through
		/// base-class helpers; the Code property is read-only and comes from GetPickListCode.
		/// </summary>
		[IgnoreDataMember]
		public string DefaultPinReceivingMethodIdName
		{
			get { return GetReferenceFieldValueName("defaultpinreceivingmethodid"); }
			set { SetReferenceFieldValueName("defaultpinreceivingmethodid", value); }
		}

		[IgnoreDataMember]
		public string DefaultPinReceivingMethodIdCode
		{
			get { return GetPickListCode("defaultpinreceivingmethodid"); }
		}

		/// <summary>
		/// These do the same for providertypeid.
		/// </summary>
		[IgnoreDataMember]
		public string ProviderTypeIdName
		{
			get { return GetReferenceFieldValueName("providertypeid"); }
			set { SetReferenceFieldValueName("providertypeid", value); }
		}

		[IgnoreDataMember]
		public string ProviderTypeIdCode
		{
			get { return GetPickListCode("providertypeid"); }
		}

		/// <summary>
		/// Selects only the given fields for the row whose key equals id. When
		/// includeDisplayNameData is true, the flag is also set on the query and the display-name
		/// joins and columns are appended before the key condition is added.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			DataQuery query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			if (includeDisplayNameData)
			{
				AppendDisplayNameData(query);
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// Passes includeFormattedData through as includeDisplayNameData, with the full column
		/// list.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// This list query has no filter, ordering, paging or display-name joins.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}

		/// <summary>
		/// The steps run in this order. Optional display-name joins are added first, then a default
		/// ascending sort on name. If the request has any SortOptions, they replace every existing
		/// order. An ascending primary-key order is always appended last, so rows with equal sort
		/// values come back in a fixed order from page to page.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
			};

			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				AppendDisplayNameData(query);
			}

			query.AddThisTableOrder(PrimaryFieldName, SortOrder.Ascending);

			// When UsePaging is true, PageNumber and RecordsPerPage must both have values, because
			// .Value is read without a check.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();

				query.Orders.AddRange(request.SortOptions);
			}

			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// The search adds a nested Or group holding one condition, Name contains SearchBy,
			// inside the outer And filter. For example, SearchBy "loc" keeps only rows whose name
			// contains "loc".
			if (request.SearchBy.IsNotEmpty())
			{
				query.Filter.AddFilter(Enums.LogicalOperator.Or)
					.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
			}

			return query;
		}

		/// <summary>
		/// Adds two option-set lookups and two user lookups. Each is a left join, so a record with
		/// no match is still returned, with a null display column. Each display value is returned
		/// under an alias formed from the source column name plus "_cwname".
		/// </summary>
		static void AppendDisplayNameData(DataQuery query)
		{
			#region providertypeid

			query.Fields.Add(new DataField("text", "optionsetvalueprovidertypeid", "providertypeid_cwname"));

			// This join takes optionsetvalue rows filtered on optionsetid by the fixed Guid and
			// matches their numericcode to this table's providertypeid.
			query.AddFilteredRelationship("optionsetvalue", "optionsetvalueprovidertypeid",
				"optionsetid", Enums.JoinOperator.LeftJoin, new Guid("d0ca849f-3dde-eb11-a33b-0050569231cf"), false)
				.AddFieldJoin("numericcode", DatabaseTableName, "providertypeid");

			#endregion providertypeid

			#region defaultpinreceivingmethodid

			query.Fields.Add(new DataField("text", "optionsetvaluedefaultpinreceivingmethodid", "defaultpinreceivingmethodid_cwname"));

			// This join works the same way, with its own option set Guid, and matches on
			// defaultpinreceivingmethodid.
			query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedefaultpinreceivingmethodid",
				"optionsetid", Enums.JoinOperator.LeftJoin, new Guid("49f028ce-9b1a-eb11-a2ce-0050569231cf"), false)
				.AddFieldJoin("numericcode", DatabaseTableName, "defaultpinreceivingmethodid");

			#endregion defaultpinreceivingmethodid

			// The creator's and modifier's fullname come from systemuser rows joined on
			// systemuserid under two separate aliases, so both joins can read the same table.
			query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
			query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

			query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
			query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
		}

		/// <summary>
		/// These constants are the same lower-case column names used by the indexers and by
		/// GetFieldNames.
		/// </summary>
		public static class Fields
		{
			public static readonly string AccountLockoutDuration = "accountlockoutduration";
			public static readonly string AccountLockoutThreshold = "accountlockoutthreshold";
			public static readonly string DefaultPinReceivingMethodId = "defaultpinreceivingmethodid";
			public static readonly string EnableAccountLocking = "enableaccountlocking";
			public static readonly string EnableTwoFactorAuthentication = "enabletwofactorauthentication";
			public static readonly string EnforcePasswordHistory = "enforcepasswordhistory";
			public static readonly string Inactive = "inactive";
			public static readonly string IsDefault = "isdefault";
			public static readonly string MaximumPasswordAge = "maximumpasswordage";
			public static readonly string MaxInvalidPinAttemptAllowed = "maxinvalidpinattemptallowed";
			public static readonly string MinimumLowercaseLetters = "minimumlowercaseletters";
			public static readonly string MinimumNumericCharacters = "minimumnumericcharacters";
			public static readonly string MinimumPasswordAge = "minimumpasswordage";
			public static readonly string MinimumPasswordLength = "minimumpasswordlength";
			public static readonly string MinimumSpecialCharacters = "minimumspecialcharacters";
			public static readonly string MinimumUppercaseLetters = "minimumuppercaseletters";
			/// <summary>Primary Field Name: name</summary>
			public static readonly string Name = "name";
			public static readonly string NumberOfPinDigits = "numberofpindigits";
			public static readonly string PasswordResetExpireIn = "passwordresetexpirein";
			public static readonly string PinExpireIn = "pinexpirein";
			public static readonly string ProviderTypeId = "providertypeid";
			public static readonly string ResetAccountLockoutCounterAfter = "resetaccountlockoutcounterafter";
			public static readonly string SpecialCharactersAllowed = "specialcharactersallowed";
		}
	}
}
