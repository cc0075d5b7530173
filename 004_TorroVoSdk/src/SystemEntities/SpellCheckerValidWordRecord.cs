using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Spell Checker Valid Word
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class SpellCheckerValidWordRecord : BusinessData
	{
		/// <summary>The name of the entity.</summary>
		public const string DatabaseTableName = "spellcheckervalidword";
		/// <summary>The primary key field of the entity.</summary>
		public const string DatabasePrimaryKeyName = "spellcheckervalidwordid";

		/// <summary>String array containing all the field names (to be used in case you want to dynamically filter some of the fields).</summary>
		public static string[] GetFieldNames() {
			// Drives both query builders below, so a field left out here is never fetched.
			return new string[] {
            "createdby",
            "createdon",
            "inactive",
            "languageid",
            "modifiedby",
            "modifiedon",
            DatabasePrimaryKeyName,
            "word"};
		}
		/// <summary>
		/// Binds this record to the same table and key as the cached SpellCheckerValidWord, which
		/// reuses this field list.
		/// </summary>
		public SpellCheckerValidWordRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		#region Properties
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? Inactive {
			get {
				return GetFieldValue<bool?>("inactive");
			}
			set {
				this["inactive"] = value;
			}
		}

		/// <summary>Language</summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? LanguageId {
			// Language is the grouping key the cached word type uses, so words without a language
			// fall into one shared group.
			get {
				return GetGuidValue("languageid");
			}
			set {
				this["languageid"] = value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public string Word {
			get {
				return GetFieldValue<string>("word");
			}
			set {
				this["word"] = value;
			}
		}


		[System.Runtime.Serialization.IgnoreDataMember]
		public string LanguageIdName {
			get {
				return GetReferenceFieldValueName("languageid");
			}
			set {
				SetReferenceFieldValueName("languageid", value);
			}
		}

		#endregion


		/// <summary>
		/// Creates a query for retrieving record based on a specific 'id'.
		/// </summary>
		/// <param name="id">The 'id' of the record to retrieve.</param>
		/// <param name="includeDisplayNameData">If the value is true, then display names for multilookup/lookup fields will also be retrieved.</param>
		/// <param name="fields">The names of fields needed in the result.</param>
		/// <returns>The query to execute.</returns>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
			// Fields passed here decide the selected columns; passing none leaves the choice to
			// DataQuery.
			DataQuery query = new DataQuery(DatabaseTableName, fields) {
				PrimaryKeyName = DatabasePrimaryKeyName
				, Filter = new DataFilter(LogicalOperator.And)
				, IncludeDisplayNameData = includeDisplayNameData
			};
			// Matches on the primary key only; inactive records are not filtered out.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// Creates a query for retrieving record based on a specific 'id'.
		/// </summary>
		/// <param name="id">The 'id' of the record to retrieve.</param>
		/// <param name="includeFormattedData">If the value is true, then display names for multilookup/lookup fields will also be retrieved.</param>
		/// <returns>The query to execute.</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			// Requests every field from GetFieldNames, so the result includes lookup names when
			// includeFormattedData is true.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}
		/// <summary>
		/// Get the query to retrieve multiple records. This will consider any filters that was set.
		/// </summary>
		/// <returns>The query to execute.</returns>
		public override DataQuery RetriveMultipleQuery() {
			// No filter is set, so this selects all records, active and inactive.
			DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			return query;
		}

		/// <summary>Field name constants to be used in building filters and sorting criteria.</summary>
		public static class Fields {
			public static readonly string Inactive = "inactive";
			/// <summary>Language</summary>
			public static readonly string LanguageId = "languageid";
			public static readonly string Word = "word";
		}
	}
}
