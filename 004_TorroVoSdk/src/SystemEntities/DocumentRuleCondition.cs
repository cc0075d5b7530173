/*
 * Maps four database tables to typed objects: document rule conditions, document rule steps,
 * document script files and SDE map rows. Each CachedInstance subclass builds a DataQuery that
 * loads one row by primary key or many rows, optionally leaving out inactive ones. It fills its
 * properties from column name and value pairs through SetValue, and turns itself back into a
 * BusinessData record through ToBusinessData, using the same lowercase column names. The Record
 * classes wrap a BusinessData field bag with typed, previous-value and has-changed accessors. The
 * ICacheData members group cached instances under one parent id.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Logging;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities.FormsEngine;
using ConditionValue = TorroVo.Sdk.SystemEntities.FormsEngine.ConditionValue;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Cached form of one documentrulecondition row. SetValue and ToBusinessData use the same
	/// column names, so a loaded instance can be written back as a DocumentRuleConditionRecord
	/// without losing fields.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DocumentRuleCondition : CachedInstance, ICacheData
	{
		/// <summary>
		/// Passed to the base constructor and used as the table in both queries.
		/// </summary>
		public const string DatabaseTableName = "documentrulecondition";
		/// <summary>
		/// Also a case label in SetValue, so the row's key column lands in DataId and Id.
		/// </summary>
		public const string DatabasePrimaryKeyName = "documentruleconditionid";
		/// <summary>
		/// Also a SetValue case label and a ToBusinessData key. SetValue lowercases the incoming
		/// field name before matching, so this must stay lowercase to match.
		/// </summary>
		public const string PrimaryFieldName = "name";

		// caching
		public DocumentRuleCondition() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		// fields
		[DataMember]
		public string ConditionName { get; set; }
		[DataMember]
		public Guid? ConditionOperatorId { get; set; }
		[DataMember]
		public Guid? GroupConditionId { get; set; }
		[DataMember]
		public string LeftAttributeName { get; set; }
		[DataMember]
		public string LeftEntityLogicalName { get; set; }
		[DataMember]
		public Guid? LeftPlaceholderId { get; set; }
		[DataMember]
		public Guid? LeftQuestionId { get; set; }
		[DataMember]
		public Guid? LeftQuestionIdentifierId { get; set; }
		/// <summary>
		/// Raw number behind LeftValueType. Null reads as 0 there.
		/// </summary>
		[DataMember]
		public int? LeftValueTypeId { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public int? Order { get; set; }
		/// <summary>
		/// Serialized text that the RightValues getter parses on first use.
		/// </summary>
		[DataMember]
		public string RightValue { get; set; }
		[DataMember]
		public int? RightValueTypeId { get; set; }

		// filters
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Selects the columns named by DocumentRuleConditionRecord.GetFieldNames under an And
			// filter, so the key equality added next is the only restriction.
			var qry = new DataQuery(DocumentRuleCondition.DatabaseTableName, DocumentRuleConditionRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentRuleCondition.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			// Matches rows whose primary key column equals the given id.
			qry.AddThisTableCondition(DocumentRuleCondition.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return qry;
		}
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			// No explicit filter is set here, unlike the by-id query. The inactive condition below
			// is the only one added.
			var qry = new DataQuery(DocumentRuleCondition.DatabaseTableName, DocumentRuleConditionRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentRuleCondition.DatabasePrimaryKeyName
			};
			// With includeInactive false, only rows whose inactive column is false are kept. With
			// true, no condition is added and every row qualifies.
			if (!includeInactive) qry.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			return qry;
		}

		// set value
		internal override void SetValue(string field, object value)
		{
			// A null column value leaves the property as it was, which is null for a fresh
			// instance. This also keeps the key case below from running on null.
			if (value == null) return;

			// Matching is case-insensitive. For example, "LeftQuestionId" becomes "leftquestionid"
			// and is stored through ToGuid. Names with no case label are ignored without error.
			switch (field.ToLower())
			{
				case "conditionname":
					ConditionName = (string)value;
					break;
				case "conditionoperatorid":
					ConditionOperatorId = ToGuid(value);
					break;
				case "groupconditionid":
					GroupConditionId = ToGuid(value);
					break;
				case "leftattributename":
					LeftAttributeName = (string)value;
					break;
				case "leftentitylogicalname":
					LeftEntityLogicalName = (string)value;
					break;
				case "leftplaceholderid":
					LeftPlaceholderId = ToGuid(value);
					break;
				case "leftquestionid":
					LeftQuestionId = ToGuid(value);
					break;
				case "leftquestionidentifierid":
					LeftQuestionIdentifierId = ToGuid(value);
					break;
				case "leftvaluetypeid":
					// Unboxing cast: the value must be a boxed int. A boxed long or a string
					// throws InvalidCastException.
					LeftValueTypeId = (int?)value;
					break;
				// The constant's value, "name", is the label here, so the row's name column fills
				// Name.
				case DocumentRuleCondition.PrimaryFieldName:
					Name = (string)value;
					break;
				case "order":
					Order = (int?)value;
					break;
				case "rightvalue":
					RightValue = (string)value;
					break;
				case "rightvaluetypeid":
					RightValueTypeId = (int?)value;
					break;
				case DocumentRuleCondition.DatabasePrimaryKeyName:
					// Calling .Value on a null result throws InvalidOperationException. Id is kept
					// equal to DataId so both identities agree.
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		// serialize
		public override T ToBusinessData<T>()
		{
			// Writes every column, including nulls. The keys are the same strings SetValue
			// matches, so the record and the instance round-trip.
			var returnValue = new DocumentRuleConditionRecord();
			returnValue["conditionname"] = ConditionName;
			returnValue["conditionoperatorid"] = ConditionOperatorId;
			returnValue["groupconditionid"] = GroupConditionId;
			returnValue["leftattributename"] = LeftAttributeName;
			returnValue["leftentitylogicalname"] = LeftEntityLogicalName;
			returnValue["leftplaceholderid"] = LeftPlaceholderId;
			returnValue["leftquestionid"] = LeftQuestionId;
			returnValue["leftquestionidentifierid"] = LeftQuestionIdentifierId;
			returnValue["leftvaluetypeid"] = LeftValueTypeId;
			returnValue[DocumentRuleCondition.PrimaryFieldName] = Name;
			returnValue["order"] = Order;
			returnValue["rightvalue"] = RightValue;
			returnValue["rightvaluetypeid"] = RightValueTypeId;
			// The key column is written only once DataId holds a real id. An instance that was
			// never loaded or saved produces a record without a key.
			if (DataId != Guid.Empty)
			{
				returnValue[DocumentRuleCondition.DatabasePrimaryKeyName] = DataId;
			}
			// The as cast gives null when T is not a type the record can be cast to, rather than
			// throwing.
			return returnValue as T;
		}

		// conversions
		public DocumentRuleConditionLeftValueType LeftValueType { get { return (DocumentRuleConditionLeftValueType)(LeftValueTypeId ?? 0); } }
		public DocumentRuleConditionRightValueType RightValueType { get { return (DocumentRuleConditionRightValueType)(RightValueTypeId ?? 0); } }

		// RightValue handling
		private ConditionValue _RightValues = null;

		/// <summary>
		/// Kept out of the data contract. RightValue remains the stored form, and this is only its
		/// parsed view.
		/// </summary>
		[IgnoreDataMember]
		public ConditionValue RightValues
		{
			get
			{
				// Parsed once and then reused. A later change to RightValue is not seen here until
				// this field is cleared. Assigning through the setter does not rewrite RightValue
				// either, so ToBusinessData keeps writing the old text.
				if (_RightValues == null)
				{
					// Only non-empty text is handed to the deserializer.
					if (RightValue.IsNotEmpty())
					{
						_RightValues = Serializer.Deserialize<ConditionValue>(RightValue);
					}
					// Whenever nothing was parsed, an empty ConditionValue is used. After this
					// block the getter never returns null, even after the setter was given null.
					if (_RightValues == null)
					{
						_RightValues = new ConditionValue();
					}
				}
				return _RightValues;
			}
			set
			{
				_RightValues = value;
			}
		}
		/// <summary>
		/// The first read of RightValues may parse RightValue inside this try. Any exception from
		/// that parse or from reading Values is logged, and an empty list is returned instead.
		/// </summary>
		public List<string> GetRightValueList()
		{
			try
			{
				return RightValues.Values;
			}
			catch (Exception e)
			{
				Logger.TraceError(e);
				return new List<string>();
			}
		}

		// caching
		public bool StoreByName { get { return false; } }
		/// <summary>
		/// Conditions are cached in groups keyed by CacheGroupId1, not by name or a second group.
		/// </summary>
		public bool StoreByGroupId1 { get { return true; } }
		public bool StoreByGroupId2 { get { return false; } }
		/// <summary>
		/// A condition with no GroupConditionId is grouped under Guid.Empty.
		/// </summary>
		public Guid CacheGroupId1 { get { return GroupConditionId ?? Guid.Empty; } }
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		/// <summary>
		/// The field-name hooks are empty strings for this entity.
		/// </summary>
		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } }
	}

	/// <summary>
	/// Typed wrapper over a BusinessData field bag for documentrulestep. Each property reads and
	/// writes the bag under its column name.
	/// </summary>
	[DataContract]
	public class DocumentRuleStepRecord : BusinessData
	{
		public const string DatabaseTableName = "documentrulestep";
		public const string DatabasePrimaryKeyName = "documentrulestepid";
		public const string PrimaryFieldName = "name";

		#region "Internal"
		/// <summary>
		/// Column-name constants for callers. Inactive is listed here for filtering, but it is not
		/// among the columns GetFieldNames selects.
		/// </summary>
		public static class Fields
		{
			public static readonly string documentruleid = "documentruleid";
			public static readonly string Inactive = "inactive";
			public static readonly string name = "name";
			public static readonly string order = "order";
		}

		/// <summary>
		/// Columns selected by DocumentRuleStep's queries. A new column has to be added here, in
		/// DocumentRuleStep.SetValue and in its ToBusinessData, or it is neither loaded nor saved.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				"documentruleid",
 				"documentrulestepid",
 				"name",
 				"order",
 			};
		}
		#endregion

		#region "Constructors"
		public DocumentRuleStepRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion

		#region "Database table specific properties"
		/// <summary>
		/// Left out of serialization because the value already lives in the field bag.
		/// </summary>
		[IgnoreDataMember]
		public Guid? documentruleid
		{
			get { return GetGuidValue("documentruleid"); }
			set { this["documentruleid"] = value; }
		}
		[IgnoreDataMember]
		public string name
		{
			// Reads and writes under PrimaryFieldName, which is the same "name" key used
			// elsewhere.
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
		}
		[IgnoreDataMember]
		public int? order
		{
			get { return GetFieldValue<int?>("order"); }
			set { this["order"] = value; }
		}
		#endregion

		#region "Foreign references"

		/// <summary>
		/// Display name of the referenced document rule, kept by the base class next to the id.
		/// </summary>
		[IgnoreDataMember]
		public string documentruleidName
		{
			get { return GetReferenceFieldValueName("documentruleid"); }
			set { SetReferenceFieldValueName("documentruleid", value); }
		}
		#endregion

		#region "Previous values after IO call"
		/// <summary>
		/// Values the base class held for each column before the last data call. Useful for
		/// comparing against the current values.
		/// </summary>
		public Guid? Previousdocumentruleid { get { return GetPreviousGuidValue("documentruleid"); } }
		public string PreviousdocumentruleidName { get { return GetPreviousReferenceFieldValueName("documentruleid"); } }
		public string Previousname { get { return GetPreviousFieldValue<string>(PrimaryFieldName); } }
		public int? Previousorder { get { return GetPreviousFieldValue<int?>("order"); } }

		/// <summary>
		/// Each flag asks the base class whether that column's value differs from its previous one.
		/// </summary>
		public bool documentruleidHasChanged { get { return HasChanged("documentruleid"); } }
		public bool nameHasChanged { get { return HasChanged(PrimaryFieldName); } }
		public bool orderHasChanged { get { return HasChanged("order"); } }
		#endregion
	}

	/// <summary>
	/// Cached form of one documentrulestep row, built and saved through DocumentRuleStepRecord's
	/// column list.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DocumentRuleStep : CachedInstance, ICacheData
	{
		public const string DatabaseTableName = "documentrulestep";
		public const string DatabasePrimaryKeyName = "documentrulestepid";
		public const string PrimaryFieldName = "name";

		// caching
		public DocumentRuleStep() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		// fields
		[DataMember]
		public Guid? documentruleid { get; set; }
		[DataMember]
		public string name { get; set; }
		[DataMember]
		public int? order { get; set; }

		// filters
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Same shape as the condition query: the columns from DocumentRuleStepRecord, and an
			// And filter holding only the key equality.
			var qry = new DataQuery(DocumentRuleStep.DatabaseTableName, DocumentRuleStepRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentRuleStep.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			qry.AddThisTableCondition(DocumentRuleStep.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return qry;
		}
		/// <summary>
		/// When includeInactive is false, only rows whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var qry = new DataQuery(DocumentRuleStep.DatabaseTableName, DocumentRuleStepRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentRuleStep.DatabasePrimaryKeyName
			};
			// The inactive column is filtered on even though the selected column list does not
			// include it.
			if (!includeInactive) qry.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			return qry;
		}

		// set value
		internal override void SetValue(string field, object value)
		{
			// A null value leaves the property unchanged and keeps the key cast below from seeing
			// null.
			if (value == null) return;

			// Lowercased before matching. Unknown field names are skipped.
			switch (field.ToLower())
			{
				case "documentruleid":
					this.documentruleid = ToGuid(value);
					break;
				case DocumentRuleStep.PrimaryFieldName:
					this.name = (string)value;
					break;
				case "order":
					// The boxed value must be an int, or the unboxing cast throws.
					this.order = (int?)value;
					break;
				case DocumentRuleStep.DatabasePrimaryKeyName:
					// Casting a null Guid? to Guid throws InvalidOperationException, as .Value
					// does.
					DataId = (Guid)ToGuid(value);
					Id = DataId;
					break;
			}
		}

		// serialize
		public override T ToBusinessData<T>()
		{
			// Keys mirror the SetValue labels, so a loaded step writes back the same columns.
			var returnValue = new DocumentRuleStepRecord();
			returnValue["documentruleid"] = documentruleid;
			returnValue[DocumentRuleStep.PrimaryFieldName] = name;
			returnValue["order"] = order;
			// An instance without an id gives a record with no key column.
			if (DataId != Guid.Empty)
			{
				returnValue[DocumentRuleStep.DatabasePrimaryKeyName] = DataId;
			}
			return returnValue as T;
		}

		// specific properties
		public string Name { get { return name; } }

		// caching
		public bool StoreByName { get { return false; } }
		/// <summary>
		/// Steps are cached in groups by their parent document rule id. Steps with no rule fall
		/// under Guid.Empty.
		/// </summary>
		public bool StoreByGroupId1 { get { return true; } }
		public bool StoreByGroupId2 { get { return false; } }
		public Guid CacheGroupId1 { get { return documentruleid ?? Guid.Empty; } }
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } }
	}

	/// <summary>
	/// Typed wrapper over a BusinessData field bag for documentscriptfile rows.
	/// </summary>
	[DataContract]
	public class DocumentScriptFileRecord : BusinessData
	{
		public const string DatabaseTableName = "documentscriptfile";
		public const string DatabasePrimaryKeyName = "documentscriptfileid";
		/// <summary>
		/// The primary display column here is filename, not name.
		/// </summary>
		public const string PrimaryFieldName = "filename";

		#region "Internal"
		public static class Fields
		{
			public static readonly string DocumentId = "documentid";
			public static readonly string DocumentScriptFileContent = "documentscriptfilecontent";
			public static readonly string FileName = "filename";
			public static readonly string Inactive = "inactive";
			public static readonly string LoadOrder = "loadorder";
		}

		/// <summary>
		/// Columns selected by DocumentScriptFile's queries. It must stay in step with that class's
		/// SetValue and ToBusinessData.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				"documentid",
 				"documentscriptfilecontent",
 				"documentscriptfileid",
 				"filename",
 				"loadorder",
 			};
		}
		#endregion

		#region "Constructors"
		public DocumentScriptFileRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion

		#region "Database table specific properties"
		[IgnoreDataMember]
		public Guid? DocumentId
		{
			get { return GetGuidValue("documentid"); }
			set { this["documentid"] = value; }
		}
		/// <summary>
		/// Holds a Guid reference stored in the row, not the file's text.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentScriptFileContent
		{
			get { return GetGuidValue("documentscriptfilecontent"); }
			set { this["documentscriptfilecontent"] = value; }
		}
		[IgnoreDataMember]
		public string FileName
		{
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
		}
		/// <summary>
		/// Stored as an int column, read back as a nullable int.
		/// </summary>
		[IgnoreDataMember]
		public int? LoadOrder
		{
			get { return GetFieldValue<int?>("loadorder"); }
			set { this["loadorder"] = value; }
		}
		#endregion

		#region "Foreign references"

		[IgnoreDataMember]
		public string DocumentIdName
		{
			get { return GetReferenceFieldValueName("documentid"); }
			set { SetReferenceFieldValueName("documentid", value); }
		}
		#endregion

		#region "Previous values after IO call"
		public Guid? PreviousDocumentId { get { return GetPreviousGuidValue("documentid"); } }
		public string PreviousDocumentIdName { get { return GetPreviousReferenceFieldValueName("documentid"); } }
		public Guid? PreviousDocumentScriptFileContent { get { return GetPreviousGuidValue("documentscriptfilecontent"); } }
		public string PreviousFileName { get { return GetPreviousFieldValue<string>(PrimaryFieldName); } }
		public int? PreviousLoadOrder { get { return GetPreviousFieldValue<int?>("loadorder"); } }

		public bool DocumentIdHasChanged { get { return HasChanged("documentid"); } }
		public bool DocumentScriptFileContentHasChanged { get { return HasChanged("documentscriptfilecontent"); } }
		public bool FileNameHasChanged { get { return HasChanged(PrimaryFieldName); } }
		public bool LoadOrderHasChanged { get { return HasChanged("loadorder"); } }
		#endregion
	}

	/// <summary>
	/// Cached form of one documentscriptfile row, grouped in the cache by the owning document.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DocumentScriptFile : CachedInstance, ICacheData
	{
		public const string DatabaseTableName = "documentscriptfile";
		public const string DatabasePrimaryKeyName = "documentscriptfileid";
		public const string PrimaryFieldName = "filename";

		// caching
		public DocumentScriptFile() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		// fields
		[DataMember]
		public Guid? DocumentId { get; set; }
		[DataMember]
		public Guid? DocumentScriptFileContent { get; set; }
		[DataMember]
		public string FileName { get; set; }
		[DataMember]
		public int? LoadOrder { get; set; }

		// filters
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Selects the DocumentScriptFileRecord columns and restricts to the given key under an
			// And filter.
			var qry = new DataQuery(DocumentScriptFile.DatabaseTableName, DocumentScriptFileRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentScriptFile.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			qry.AddThisTableCondition(DocumentScriptFile.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return qry;
		}
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var qry = new DataQuery(DocumentScriptFile.DatabaseTableName, DocumentScriptFileRecord.GetFieldNames())
			{
				PrimaryKeyName = DocumentScriptFile.DatabasePrimaryKeyName
			};
			// Excludes inactive rows unless the caller asks for them.
			if (!includeInactive) qry.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			return qry;
		}

		// set value
		internal override void SetValue(string field, object value)
		{
			// A null value keeps the current property value and protects the key cast below.
			if (value == null) return;

			// A case-insensitive match on the column name. A field named "FileName" fills FileName
			// through the PrimaryFieldName label.
			switch (field.ToLower())
			{
				case "documentid":
					this.DocumentId = ToGuid(value);
					break;
				case "documentscriptfilecontent":
					this.DocumentScriptFileContent = ToGuid(value);
					break;
				case DocumentScriptFile.PrimaryFieldName:
					this.FileName = (string)value;
					break;
				case "loadorder":
					// Unboxing requires a boxed int.
					this.LoadOrder = (int?)value;
					break;
				case DocumentScriptFile.DatabasePrimaryKeyName:
					// A null key value makes this cast throw.
					DataId = (Guid)ToGuid(value);
					Id = DataId;
					break;
			}
		}

		// serialize
		public override T ToBusinessData<T>()
		{
			// Writes all four columns, and the key only when one is set.
			var returnValue = new DocumentScriptFileRecord();
			returnValue["documentid"] = DocumentId;
			returnValue["documentscriptfilecontent"] = DocumentScriptFileContent;
			returnValue[DocumentScriptFile.PrimaryFieldName] = FileName;
			returnValue["loadorder"] = LoadOrder;
			if (DataId != Guid.Empty)
			{
				returnValue[DocumentScriptFile.DatabasePrimaryKeyName] = DataId;
			}
			return returnValue as T;
		}

		// specific properties
		public string Name { get { return DataId.ToString(); } }

		// caching
		public bool StoreByName { get { return false; } }
		/// <summary>
		/// Cached in groups by DocumentId. Files with no document fall under Guid.Empty.
		/// </summary>
		public bool StoreByGroupId1 { get { return true; } }
		public Guid CacheGroupId1 { get { return DocumentId ?? Guid.Empty; } }
		public bool StoreByGroupId2 { get { return false; } }
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } }
	}

	/// <summary>
	/// Typed wrapper for sdemap rows. Unlike the other records, it declares no PrimaryFieldName,
	/// and no cached counterpart is defined in this file.
	/// </summary>
	[DataContract]
	public class DocumentSDEMapRecord : BusinessData
	{
		public const string DatabaseTableName = "sdemap";
		public const string DatabasePrimaryKeyName = "sdemapid";

		#region "Internal"
		/// <summary>
		/// Column-name constants. Inactive is listed here, but it is not in the GetFieldNames
		/// selection.
		/// </summary>
		public static class Fields
		{
			public static readonly string DocumentFromId = "documentfromid";
			public static readonly string DocumentToId = "documenttoid";
			public static readonly string Inactive = "inactive";
			public static readonly string IsConditional = "isconditional";
			public static readonly string PluginTypeId = "plugintypeid";
			public static readonly string QuestionFromId = "questionfromid";
			public static readonly string QuestionToId = "questiontoid";
			public static readonly string SDEExecutionModeId = "sdeexecutionmodeid";
		}

		/// <summary>
		/// Full selection list for sdemap, including its key sdemapid.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				"documentfromid",
 				"documenttoid",
 				"isconditional",
 				"plugintypeid",
 				"questionfromid",
 				"questiontoid",
 				"sdeexecutionmodeid",
 				"sdemapid",
 			};
		}
		#endregion

		#region "Constructors"
		public DocumentSDEMapRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion

		#region "Database table specific properties"
		[IgnoreDataMember]
		public Guid? DocumentFromId
		{
			get { return GetGuidValue("documentfromid"); }
			set { this["documentfromid"] = value; }
		}
		[IgnoreDataMember]
		public Guid? DocumentToId
		{
			get { return GetGuidValue("documenttoid"); }
			set { this["documenttoid"] = value; }
		}
		/// <summary>
		/// A nullable bool, so an unset column reads as null rather than false.
		/// </summary>
		[IgnoreDataMember]
		public bool? IsConditional
		{
			get { return GetFieldValue<bool?>("isconditional"); }
			set { this["isconditional"] = value; }
		}
		[IgnoreDataMember]
		public Guid? PluginTypeId
		{
			get { return GetGuidValue("plugintypeid"); }
			set { this["plugintypeid"] = value; }
		}
		[IgnoreDataMember]
		public Guid? QuestionFromId
		{
			get { return GetGuidValue("questionfromid"); }
			set { this["questionfromid"] = value; }
		}
		[IgnoreDataMember]
		public Guid? QuestionToId
		{
			get { return GetGuidValue("questiontoid"); }
			set { this["questiontoid"] = value; }
		}
		/// <summary>
		/// Stored as a number and also exposed as a picklist through the Name, Code and enum
		/// properties below.
		/// </summary>
		[IgnoreDataMember]
		public int? SDEExecutionModeId
		{
			get { return GetFieldValue<int?>("sdeexecutionmodeid"); }
			set { this["sdeexecutionmodeid"] = value; }
		}
		#endregion

		#region "Foreign references"

		[IgnoreDataMember]
		public string DocumentFromIdName
		{
			get { return GetReferenceFieldValueName("documentfromid"); }
			set { SetReferenceFieldValueName("documentfromid", value); }
		}
		[IgnoreDataMember]
		public string DocumentToIdName
		{
			get { return GetReferenceFieldValueName("documenttoid"); }
			set { SetReferenceFieldValueName("documenttoid", value); }
		}
		[IgnoreDataMember]
		public string PluginTypeIdName
		{
			get { return GetReferenceFieldValueName("plugintypeid"); }
			set { SetReferenceFieldValueName("plugintypeid", value); }
		}
		[IgnoreDataMember]
		public string QuestionFromIdName
		{
			get { return GetReferenceFieldValueName("questionfromid"); }
			set { SetReferenceFieldValueName("questionfromid", value); }
		}
		[IgnoreDataMember]
		public string QuestionToIdName
		{
			get { return GetReferenceFieldValueName("questiontoid"); }
			set { SetReferenceFieldValueName("questiontoid", value); }
		}
		[IgnoreDataMember]
		public string SDEExecutionModeIdName
		{
			get { return GetReferenceFieldValueName("sdeexecutionmodeid"); }
			set { SetReferenceFieldValueName("sdeexecutionmodeid", value); }
		}
		/// <summary>
		/// Read-only code of the chosen picklist entry, taken from the base class for this column.
		/// </summary>
		[IgnoreDataMember]
		public string SDEExecutionModeIdCode
		{
			get { return GetPickListCode("sdeexecutionmodeid"); }
		}

		#endregion

		#region "Previous values after IO call"
		/// <summary>
		/// Prior values for each column, with reference names kept alongside the ids.
		/// </summary>
		public Guid? PreviousDocumentFromId { get { return GetPreviousGuidValue("documentfromid"); } }
		public string PreviousDocumentFromIdName { get { return GetPreviousReferenceFieldValueName("documentfromid"); } }
		public Guid? PreviousDocumentToId { get { return GetPreviousGuidValue("documenttoid"); } }
		public string PreviousDocumentToIdName { get { return GetPreviousReferenceFieldValueName("documenttoid"); } }
		public bool? PreviousIsConditional { get { return GetPreviousFieldValue<bool?>("isconditional"); } }
		public Guid? PreviousPluginTypeId { get { return GetPreviousGuidValue("plugintypeid"); } }
		public string PreviousPluginTypeIdName { get { return GetPreviousReferenceFieldValueName("plugintypeid"); } }
		public Guid? PreviousQuestionFromId { get { return GetPreviousGuidValue("questionfromid"); } }
		public string PreviousQuestionFromIdName { get { return GetPreviousReferenceFieldValueName("questionfromid"); } }
		public Guid? PreviousQuestionToId { get { return GetPreviousGuidValue("questiontoid"); } }
		public string PreviousQuestionToIdName { get { return GetPreviousReferenceFieldValueName("questiontoid"); } }
		public int? PreviousSDEExecutionModeId { get { return GetPreviousFieldValue<int?>("sdeexecutionmodeid"); } }
		public string PreviousSDEExecutionModeIdName { get { return GetPreviousReferenceFieldValueName("sdeexecutionmodeid"); } }

		/// <summary>
		/// Per-column change flags, computed by the base class from current and previous values.
		/// </summary>
		public bool DocumentFromIdHasChanged { get { return HasChanged("documentfromid"); } }
		public bool DocumentToIdHasChanged { get { return HasChanged("documenttoid"); } }
		public bool IsConditionalHasChanged { get { return HasChanged("isconditional"); } }
		public bool PluginTypeIdHasChanged { get { return HasChanged("plugintypeid"); } }
		public bool QuestionFromIdHasChanged { get { return HasChanged("questionfromid"); } }
		public bool QuestionToIdHasChanged { get { return HasChanged("questiontoid"); } }
		public bool SDEExecutionModeIdHasChanged { get { return HasChanged("sdeexecutionmodeid"); } }
		#endregion
		#region "picklist conversions"
		/// <summary>
		/// The getter maps a null id to enum value 0. The setter stores the enum's number, so
		/// assigning a member whose value is 2 writes 2 to sdeexecutionmodeid.
		/// </summary>
		public SDEExecutionMode SDEExecutionMode { get { return (SDEExecutionMode)(SDEExecutionModeId ?? 0); } set { SDEExecutionModeId = (int)value; } }

		#endregion
	}
}
