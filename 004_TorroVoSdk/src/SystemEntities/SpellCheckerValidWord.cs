/*
 * Holds one accepted spelling word as a cacheable instance and converts between it and the
 * SpellCheckerValidWordRecord business record. Its properties are plain serialized
 * auto-properties. Retrieval queries use the record's field list, and fetched rows are fed back
 * one column at a time through SetValue. ToBusinessData copies the values and the key into a new
 * record. The cache-descriptor properties group words by language only, not by name or by a second
 * group.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Spell Checker Valid Word
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class SpellCheckerValidWord : CachedInstance, ICacheData
	{
		/// <summary>The name of the entity.</summary>
		public const string DatabaseTableName = "spellcheckervalidword";
		/// <summary>The primary key field of the entity.</summary>
		public const string DatabasePrimaryKeyName = "spellcheckervalidwordid";

		public SpellCheckerValidWord()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		#region Properties
		[System.Runtime.Serialization.DataMember]
		public bool? Inactive { get; set; }
		/// <summary>Language</summary>
		[System.Runtime.Serialization.DataMember]
		public Guid? LanguageId { get; set; }
		[System.Runtime.Serialization.DataMember]
		public string Word { get; set; }
		#endregion

		internal override DataQuery RetrieveByIdQuery(Guid id) {
			// Selects the record class's full column list and ANDs a single equality on the
			// primary key.
			DataQuery queryOne = new DataQuery(DatabaseTableName, SpellCheckerValidWordRecord.GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			queryOne.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return queryOne;
		}

		/// <summary>
		/// When includeInactive is false, only rows whose inactive flag is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
			DataQuery queryOne = new DataQuery(DatabaseTableName, SpellCheckerValidWordRecord.GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			// With includeInactive true, no condition is added and every row is selected.
			if (!includeInactive) queryOne.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return queryOne;
		}

		internal override void SetValue(string field, object value) {
			// Null column values are skipped, so the property keeps whatever it held before.
			if (value == null) {
				return;
			}
			// Lowercasing makes the match case-insensitive. Columns with no case, such as the
			// audit fields, are ignored.
			switch(field.ToLower()) {
				case "inactive": {
					Inactive = (bool?)value;
					break;
				}
				case "languageid": {
					LanguageId = ToGuid(value);
					break;
				}
				case "word": {
					Word = (string)value;
					break;
				}
				case DatabasePrimaryKeyName: {
					// The key sets both DataId and Id. Reading .Value throws if ToGuid yields
					// null.
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
				}
			}
		}

		public override T ToBusinessData<T>() {
			SpellCheckerValidWordRecord businessData = new SpellCheckerValidWordRecord();
			businessData["inactive"] = Inactive;
			businessData["languageid"] = LanguageId;
			businessData["word"] = Word;

            // The key is copied only when set, so an unsaved word yields a record with no key
            // value.
            if (DataId != Guid.Empty)
            {
                businessData[DatabasePrimaryKeyName] = DataId;
            }

            // The as cast returns null if the record is not a T.
            return businessData as T;
		}

		public Guid CacheGroupId1 {
			get {
				// Words with no language share the Guid.Empty group.
				return LanguageId ?? Guid.Empty;
			}
		}

		public bool StoreByName {
			get {
				return false;
			}
		}

		public bool StoreByGroupId1 {
			get {
				return true;
			}
		}

		public string Name {
			get {
				return Word;
			}
		}

		public bool StoreByGroupId2 {
			get {
				return false;
			}
		}

		public Guid CacheGroupId2 {
			get {
				return Guid.Empty;
			}
		}

		public string GroupId1Field {
			get {
				return "";
			}
		}
		public string GroupId2Field {
			get {
				return "";
			}
		}
		public string CacheNameField {
			get {
				return "";
			}
		}
	}
}
