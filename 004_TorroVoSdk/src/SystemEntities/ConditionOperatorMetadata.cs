/*
 * Holds one row of the conditionoperator table as a cacheable object with plain data-member
 * properties: the operator text, its integer code, an inactive flag and a set of ValidFor flags.
 * Rows arrive through SetValue, which maps each column name, matched case-insensitively, onto a
 * property. ToBusinessData copies the properties back into a ConditionOperatorMetadataRecord keyed
 * by the same column names. RetrieveByIdQuery and RetrieveMultipleQuery build the DataQuery
 * objects used to load rows, the latter optionally filtering out inactive ones. The ICacheData
 * members expose the operator text as the cache name and disable every store-by option, and
 * OperatorType turns the stored code into a ConditionOperatorType.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Represents the conditionoperator system table
	/// </summary>
	[DataContract, Serializable]
	public class ConditionOperatorMetadata : CachedInstance, ICacheData
	{
		/// <summary>
		/// These duplicate the ConditionOperatorMetadataProperties strings but are const, which
		/// lets DatabasePrimaryKeyName serve as a case label in SetValue.
		/// </summary>
		public const string DatabaseTableName = "conditionoperator";
		public const string DatabasePrimaryKeyName = "conditionoperatorid";

		/// <summary>
		/// Column list used by both retrieval queries; "inactive" is written literally because the
		/// properties class has no entry for it.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {
				DatabasePrimaryKeyName,
				ConditionOperatorMetadataProperties.Code,
				"inactive",
				ConditionOperatorMetadataProperties.Operator,
				ConditionOperatorMetadataProperties.ValidForBoolean,
				ConditionOperatorMetadataProperties.ValidForBusinessRule,
				ConditionOperatorMetadataProperties.ValidForDataView,
				ConditionOperatorMetadataProperties.ValidForDate,
				ConditionOperatorMetadataProperties.ValidForDecimal,
				ConditionOperatorMetadataProperties.ValidForDocumentRule,
				ConditionOperatorMetadataProperties.ValidForExport,
				ConditionOperatorMetadataProperties.ValidForGridFormatRule,
				ConditionOperatorMetadataProperties.ValidForGuid,
				ConditionOperatorMetadataProperties.ValidForList,
				ConditionOperatorMetadataProperties.ValidForNumeric,
				ConditionOperatorMetadataProperties.ValidForText,
				ConditionOperatorMetadataProperties.ValidForTime
			};
		}

		/// <summary>
		/// Full column list including audit, import-sequence and legacy columns alongside the ones
		/// GetFields selects.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] {
				ConditionOperatorMetadataProperties.Code,
				DatabasePrimaryKeyName,
				"createdby",
				"createdon",
				"importcreatesequence",
				"importupdatesequence",
				"inactive",
				"legacyid",
				"modifiedby",
				"modifiedon",
				ConditionOperatorMetadataProperties.Operator,
				ConditionOperatorMetadataProperties.ValidForBoolean,
				ConditionOperatorMetadataProperties.ValidForBusinessRule,
				ConditionOperatorMetadataProperties.ValidForDataView,
				ConditionOperatorMetadataProperties.ValidForDate,
				ConditionOperatorMetadataProperties.ValidForDecimal,
				ConditionOperatorMetadataProperties.ValidForDocumentRule,
				ConditionOperatorMetadataProperties.ValidForExport,
				ConditionOperatorMetadataProperties.ValidForGridFormatRule,
				ConditionOperatorMetadataProperties.ValidForGuid,
				ConditionOperatorMetadataProperties.ValidForList,
				ConditionOperatorMetadataProperties.ValidForNumeric,
				ConditionOperatorMetadataProperties.ValidForText,
				ConditionOperatorMetadataProperties.ValidForTime
			};
		}

		public ConditionOperatorMetadata()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Unlike field-store records, these are ordinary auto-properties, each serialized as its
		/// own data member.
		/// </summary>
		[DataMember]
		public string Operator { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public bool? ValidForDate { get; set; }

		[DataMember]
		public bool? ValidForDecimal { get; set; }

		[DataMember]
		public bool? ValidForList { get; set; }

		[DataMember]
		public bool? ValidForGuid { get; set; }

		[DataMember]
		public bool? ValidForBoolean { get; set; }

		[DataMember]
		public bool? ValidForNumeric { get; set; }

		[DataMember]
		public bool? ValidForText { get; set; }

		[DataMember]
		public int? Code { get; set; }

		[DataMember]
		public bool? ValidForDocumentRule { get; set; }

		[DataMember]
		public bool? ValidForDataView { get; set; }

		[DataMember]
		public bool? ValidForExport { get; set; }

		[DataMember]
		public bool? ValidForBusinessRule { get; set; }

		[DataMember]
		public bool? ValidForTime { get; set; }

		[DataMember]
		public bool? ValidForGridFormatRule { get; set; }

		#region ShouldSerialize methods
		/// <summary>
		/// The ShouldSerialize methods let XmlSerializer omit any nullable property that is null.
		/// </summary>
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		public bool ShouldSerializeValidForDate() { return ValidForDate.HasValue; }
		public bool ShouldSerializeValidForDecimal() { return ValidForDecimal.HasValue; }
		public bool ShouldSerializeValidForList() { return ValidForList.HasValue; }
		public bool ShouldSerializeValidForGuid() { return ValidForGuid.HasValue; }
		public bool ShouldSerializeValidForBoolean() { return ValidForBoolean.HasValue; }
		public bool ShouldSerializeValidForNumeric() { return ValidForNumeric.HasValue; }
		public bool ShouldSerializeValidForText() { return ValidForText.HasValue; }
		public bool ShouldSerializeCode() { return Code.HasValue; }
		public bool ShouldSerializeValidForDocumentRule() { return ValidForDocumentRule.HasValue; }
		public bool ShouldSerializeValidForDataView() { return ValidForDataView.HasValue; }
		public bool ShouldSerializeValidForExport() { return ValidForExport.HasValue; }
		public bool ShouldSerializeValidForBusinessRule() { return ValidForBusinessRule.HasValue; }
		public bool ShouldSerializeValidForTime() { return ValidForTime.HasValue; }
		public bool ShouldSerializeValidForGridFormatRule() { return ValidForGridFormatRule.HasValue; }
		#endregion ShouldSerialize methods
		#region CachedInstance overrides and methods

		/// <summary>
		/// field must be non-null, since ToLower is called on it. A null value returns early, so
		/// the property keeps whatever it held before. Names matching no case are ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null) { return; }
			switch (field.ToLower())
			{
				// Each cast unboxes directly, so the value must already be the exact type: a boxed
				// int works for code, but a boxed long would throw InvalidCastException.
				case "operator": Operator = (string)value; break;
				case "inactive": Inactive = (bool?)value; break;
				case "validfordate": ValidForDate = (bool?)value; break;
				case "validfordecimal": ValidForDecimal = (bool?)value; break;
				case "validforlist": ValidForList = (bool?)value; break;
				case "validforguid": ValidForGuid = (bool?)value; break;
				case "validforboolean": ValidForBoolean = (bool?)value; break;
				case "validfornumeric": ValidForNumeric = (bool?)value; break;
				case "validfortext": ValidForText = (bool?)value; break;
				case "code": Code = (int?)value; break;
				case "validfordocumentrule": ValidForDocumentRule = (bool?)value; break;
				case "validfordataview": ValidForDataView = (bool?)value; break;
				case "validforexport": ValidForExport = (bool?)value; break;
				case "validforbusinessrule": ValidForBusinessRule = (bool?)value; break;
				case "validfortime": ValidForTime = (bool?)value; break;
				case "validforgridformatrule": ValidForGridFormatRule = (bool?)value; break;
				// The key column sets both DataId and Id to the same Guid, so the cache and record
				// identities agree.
				case DatabasePrimaryKeyName:
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		/// <summary>
		/// With only a default branch, this returns null for every field name; the row has no
		/// id-valued columns besides its key.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				default: return null;
			}
		}

		/// <summary>
		/// Every property is copied, nulls included, under its column name. The key is written only
		/// when DataId is non-empty, so an unsaved instance produces a record without a primary
		/// key. The result is cast with as, so a T not compatible with
		/// ConditionOperatorMetadataRecord yields null.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var o = new ConditionOperatorMetadataRecord();
			o[ConditionOperatorMetadataProperties.Operator] = Operator;
			o["inactive"] = Inactive;
			o[ConditionOperatorMetadataProperties.ValidForDate] = ValidForDate;
			o[ConditionOperatorMetadataProperties.ValidForDecimal] = ValidForDecimal;
			o[ConditionOperatorMetadataProperties.ValidForList] = ValidForList;
			o[ConditionOperatorMetadataProperties.ValidForGuid] = ValidForGuid;
			o[ConditionOperatorMetadataProperties.ValidForBoolean] = ValidForBoolean;
			o[ConditionOperatorMetadataProperties.ValidForNumeric] = ValidForNumeric;
			o[ConditionOperatorMetadataProperties.ValidForText] = ValidForText;
			o[ConditionOperatorMetadataProperties.Code] = Code;
			o[ConditionOperatorMetadataProperties.ValidForDocumentRule] = ValidForDocumentRule;
			o[ConditionOperatorMetadataProperties.ValidForDataView] = ValidForDataView;
			o[ConditionOperatorMetadataProperties.ValidForExport] = ValidForExport;
			o[ConditionOperatorMetadataProperties.ValidForBusinessRule] = ValidForBusinessRule;
			o[ConditionOperatorMetadataProperties.ValidForTime] = ValidForTime;
			o[ConditionOperatorMetadataProperties.ValidForGridFormatRule] = ValidForGridFormatRule;
			if (DataId != Guid.Empty) { o[DatabasePrimaryKeyName] = DataId; }
			return o as T;
		}

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Single-row lookup: GetFields columns with one equality condition on
			// conditionoperatorid.
			var query = new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// When includeInactive is false, only operators whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};
			// With includeInactive false, one condition inactive = false is added to the And
			// filter; with true, the query has no conditions and returns the whole table.
			if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return query;
		}
		#endregion CachedInstance overrides and methods

		#region Serialize/Deserialize handling
		/// <summary>
		/// Restores the table and key names because data-contract deserialization skips the
		/// constructor that normally sets them.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion Serialize/Deserialize handling
		#region ICacheData Members

		/// <summary>
		/// The operator text serves as the cache name, although StoreByName below is false.
		/// </summary>
		public string Name
		{
			get { return Operator; }
		}

		/// <summary>
		/// Returns the row's key, while StoreByGroupId1 is false and GroupId1Field is empty.
		/// </summary>
		public Guid CacheGroupId1
		{
			get { return DataId; }
		}

		/// <summary>
		/// All three store-by flags are false and the field names below are empty strings.
		/// </summary>
		public bool StoreByName
		{
			get { return false; }
		}

		public bool StoreByGroupId1
		{
			get { return false; }
		}

		public bool StoreByGroupId2
		{
			get { return false; }
		}

		public Guid CacheGroupId2
		{
			get { return Guid.Empty; }
		}

		public string GroupId1Field
		{
			get { return ""; }
		}

		public string GroupId2Field
		{
			get { return ""; }
		}

		public string CacheNameField
		{
			get { return ""; }
		}
		#endregion ICacheData Members

		/// <summary>
		/// Casts the integer code straight to the enum, e.g. Code 3 gives (ConditionOperatorType)3
		/// whether or not that value is a named member; a null code gives the enum's default, the
		/// zero value.
		/// </summary>
		public ConditionOperatorType OperatorType
		{
			get { return Code.HasValue ? (ConditionOperatorType)Code.Value : default(ConditionOperatorType); }
		}

	}

	/// <summary>
	/// Lowercase column names used as keys by SetValue, ToBusinessData and the queries.
	/// </summary>
	public static class ConditionOperatorMetadataProperties
	{
		public static readonly string DatabaseTableName = "conditionoperator";
		public static readonly string DatabasePrimaryKeyName = "conditionoperatorid";
		public static readonly string Operator = "operator";
		public static readonly string ValidForDate = "validfordate";
		public static readonly string ValidForDecimal = "validfordecimal";
		public static readonly string ValidForList = "validforlist";
		public static readonly string ValidForGuid = "validforguid";
		public static readonly string ValidForBoolean = "validforboolean";
		public static readonly string ValidForNumeric = "validfornumeric";
		public static readonly string ValidForText = "validfortext";
		public static readonly string Code = "code";
		public static readonly string ValidForDocumentRule = "validfordocumentrule";
		public static readonly string ValidForDataView = "validfordataview";
		public static readonly string ValidForExport = "validforexport";
		public static readonly string ValidForBusinessRule = "validforbusinessrule";
		public static readonly string ValidForTime = "validfortime";
		public static readonly string ValidForGridFormatRule = "validforgridformatrule";
		/// <summary>
		/// Maximum lengths for the operator column (4000) and the legacyid column (100).
		/// </summary>
		public static readonly int Operator_MaxLength = 4000;
		public static readonly int LegacyId_MaxLength = 100;
	}
}
