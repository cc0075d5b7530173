using System;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities {

	/// <summary>
	/// Tags the JSON contract with the id DocumentAnswer; renaming any short key below stops
	/// existing JSON from reading back into that property.
	/// </summary>
	[Newtonsoft.Json.JsonObject("DocumentAnswer")]
	public class SnapshotDocumentAnswer {
		/// <summary>
		/// Starts with an empty checklist collection, so an instance has a list rather than null,
		/// including one deserialized from JSON that omits the z key.
		/// </summary>
		public SnapshotDocumentAnswer() {
			CheckListAnswers = new CheckListAnswerCollection();
		}

		[Newtonsoft.Json.JsonProperty("b")]
		public Guid? DocumentAnswerId { get; set; }

		[Newtonsoft.Json.JsonProperty("c")]
		public Guid? AssessmentId { get; set; }

		[Newtonsoft.Json.JsonProperty("d")]
		public Guid QuestionIdentifierId { get; set; }

		[Newtonsoft.Json.JsonProperty("f")]
		public Guid? OriginAnswerId { get; set; }

		[Newtonsoft.Json.JsonProperty("g")]
		public string ManagerOverrideReason { get; set; }

		[Newtonsoft.Json.JsonProperty("h")]
		public string DecimalAnswerString { get; set; }

		[Newtonsoft.Json.JsonProperty("i")]
		public string DateAnswerString { get; set; }

		[Newtonsoft.Json.JsonProperty("j")]
		public string TimeAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("k")]
		public string NumericAnswerString { get; set; }

		[Newtonsoft.Json.JsonProperty("l")]
		public string Comments { get; set; }

		[Newtonsoft.Json.JsonProperty("m")]
		public string ParagraphAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("n")]
		public string ShortAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("o")]
		public Guid? LookupObjectId { get; set; }

		[Newtonsoft.Json.JsonProperty("p")]
		public string LookupObjectTypeName { get; set; }

		[Newtonsoft.Json.JsonProperty("q")]
		public string LookupText { get; set; }

		[Newtonsoft.Json.JsonProperty("r")]
		public Guid? LinkedRecordId { get; set; }

		[Newtonsoft.Json.JsonProperty("s")]
		public string LinkedRecordTypeName { get; set; }

		[Newtonsoft.Json.JsonProperty("t")]
		public Guid? SelectedPicklistValueId { get; set; }

		[Newtonsoft.Json.JsonProperty("u")]
		public int? SelectedPicklistIntValue { get; set; }

		[Newtonsoft.Json.JsonProperty("v")]
		public Guid? MultiChoiceAnswerId { get; set; }

		[Newtonsoft.Json.JsonProperty("w")]
		public bool? TrueFalseAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("x")]
		public Enums.QuestionType QuestionType { get; set; }

		[Newtonsoft.Json.JsonProperty("z")]
		public CheckListAnswerCollection CheckListAnswers { get; set; }

		[Newtonsoft.Json.JsonProperty("aa")]
		public bool IsDateTimeAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("ae")]
		public string DocumentFieldText { get; set; }

		[Newtonsoft.Json.JsonProperty("ai")]
		public bool IsWriteBackField { get; set; }

		[Newtonsoft.Json.JsonProperty("aj")]
		public Guid? WriteBackRecordId { get; set; }

		[Newtonsoft.Json.JsonProperty("ak")]
		public string WriteBackObjectName { get; set; }

		[Newtonsoft.Json.JsonProperty("al")]
		public string WriteBackFieldName { get; set; }

		[Newtonsoft.Json.JsonProperty("am")]
		public string WriteBackPrimaryKeyName { get; set; }

		/// <summary>
		/// FromDocumentAnswer stores a missing grid row as 0 here, so a round trip turns a null row
		/// into 0.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("pd")]
		public int? GridRowId { get; set; }

		[Newtonsoft.Json.JsonProperty("ao")]
		public Guid? ImageAnswerId { get; set; }

		[Newtonsoft.Json.JsonProperty("ap")]
		public Guid? SignatureAnswerId { get; set; }

		[Newtonsoft.Json.JsonProperty("aq")]
		public decimal? DecimalAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("ar")]
		public DateTime? DateAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("as")]
		public DateTime? DateAndTimeAnswer { get; set; }

		[Newtonsoft.Json.JsonProperty("at")]
		public int? NumericAnswer { get; set; }

		public static SnapshotDocumentAnswer FromDocumentAnswer(DocumentAnswer answer) {
			// DocumentQuestionIdentifierId must have a value, since .Value throws
			// InvalidOperationException when it is null. A null GridRowId becomes 0, and the four
			// text fields stay null.
			return new SnapshotDocumentAnswer() {
				DocumentAnswerId = answer.Id,
				AssessmentId = answer.AssessmentId,
				QuestionIdentifierId = answer.DocumentQuestionIdentifierId.Value,
				OriginAnswerId = answer.OriginAnswerId,
				ManagerOverrideReason = answer.ManagerOverrideReason,
				DecimalAnswer = answer.DecimalAnswer,
				DateAnswer = answer.DateAnswer,
				DateAndTimeAnswer = answer.DateAndTimeAnswer,
				NumericAnswer = answer.NumericAnswer,
				Comments = answer.Comments,
				ParagraphAnswer = answer.ParagraphAnswer,
				ShortAnswer = answer.ShortAnswer,
				LookupObjectId = answer.LookupObjectId,
				LookupObjectTypeName = answer.LookupObjectTypeName,
				LookupText = answer.LookupObjectTitle,
				LinkedRecordId = answer.LinkedRecordId,
				LinkedRecordTypeName = answer.LinkedRecordTypeName,
				SelectedPicklistValueId = answer.PicklistValueId,
				SelectedPicklistIntValue = answer.SelectedPicklistIntValue,
				MultiChoiceAnswerId = answer.MultichoiceAnswerId,
				TrueFalseAnswer = answer.TrueFalseAnswer,
				QuestionType = answer.QuestionType,
				CheckListAnswers = answer.CheckListAnswers,
				IsDateTimeAnswer = answer.IsDateTimeAnswer,
				DocumentFieldText = answer.DocumentFieldText,
				IsWriteBackField = answer.IsWriteBackField,
				WriteBackRecordId = answer.WriteBackRecordId,
				WriteBackObjectName = answer.WriteBackObjectName,
				WriteBackFieldName = answer.WriteBackFieldName,
				WriteBackPrimaryKeyName = answer.WriteBackPrimaryKeyName,
				GridRowId = answer.GridRowId.GetValueOrDefault(),
				ImageAnswerId = answer.ImageId,
				SignatureAnswerId = answer.SignatureAnswerId,
			};
		}

		public DocumentAnswer ToDocumentAnswerLegacy(System.Globalization.CultureInfo cu) {
			var retVal = new DocumentAnswer() {
				Id = DocumentAnswerId,
				AssessmentId = AssessmentId,
				DocumentQuestionIdentifierId = QuestionIdentifierId,
				OriginAnswerId = OriginAnswerId,
				ManagerOverrideReason = ManagerOverrideReason,
				DecimalAnswer = DecimalAnswer,
				DateAnswer = DateAnswer,
				DateAndTimeAnswer = DateAndTimeAnswer,
				NumericAnswer = NumericAnswer,
				Comments = Comments,
				ParagraphAnswer = ParagraphAnswer,
				ShortAnswer = ShortAnswer,
				LookupObjectId = LookupObjectId,
				LookupObjectTypeName = LookupObjectTypeName,
				LookupObjectTitle = LookupText,
				LinkedRecordId = LinkedRecordId,
				LinkedRecordTypeName = LinkedRecordTypeName,
				PicklistValueId = SelectedPicklistValueId,
				SelectedPicklistIntValue = SelectedPicklistIntValue,
				MultichoiceAnswerId = MultiChoiceAnswerId,
				TrueFalseAnswer = TrueFalseAnswer,
				QuestionType = QuestionType,
				CheckListAnswers = CheckListAnswers,
				IsDateTimeAnswer = IsDateTimeAnswer,
				DocumentFieldText = DocumentFieldText,
				IsWriteBackField = IsWriteBackField,
				WriteBackRecordId = WriteBackRecordId,
				WriteBackObjectName = WriteBackObjectName,
				WriteBackFieldName = WriteBackFieldName,
				WriteBackPrimaryKeyName = WriteBackPrimaryKeyName,
				GridRowId = GridRowId,
				ImageId = ImageAnswerId,
				SignatureAnswerId = SignatureAnswerId,
			};


			// A non-blank decimal string wins over DecimalAnswer; the parse goes through the
			// library helper, which is not given cu.
			if (!string.IsNullOrWhiteSpace(this.DecimalAnswerString)) {
				retVal.DecimalAnswer = LorvoVia.Foundation.Extensions.StringExtension.ToNullableDecimal(this.DecimalAnswerString);
			}
			// The integer answer follows the same rule through its own helper.
			if (!string.IsNullOrWhiteSpace(this.NumericAnswerString)) {
				retVal.NumericAnswer = LorvoVia.Foundation.Extensions.StringExtension.ToNullableInt(this.NumericAnswerString);
			}
			// Time text alone changes nothing: without date text, the typed date values stay as
			// copied.
			if (!this.DateAnswerString.IsEmpty()) {
				// Date-time and time questions parse the date and time text together and write
				// only DateAndTimeAnswer, leaving DateAnswer as copied. With date text D and no
				// time text, the format yields "D " and Trim reduces it to "D". A failed parse
				// keeps the copied value.
				if (this.IsDateTimeAnswer || this.QuestionType == Enums.QuestionType.Time) {
					var d = string.Format("{0} {1}", this.DateAnswerString, this.TimeAnswer).Trim();
					DateTime dt;
					if (d.IsNotEmpty() && DateTime.TryParse(d, cu, System.Globalization.DateTimeStyles.None, out dt)) {
						retVal.DateAndTimeAnswer = dt;
					}
				} else {
					// For plain date questions, the date text sets DateAnswer and fills
					// DateAndTimeAnswer only if the copy left it empty.
					DateTime dt;
					if (DateTime.TryParse(this.DateAnswerString, cu, System.Globalization.DateTimeStyles.None, out dt)) {
						retVal.DateAnswer = dt;
						if (!retVal.DateAndTimeAnswer.HasValue) retVal.DateAndTimeAnswer = dt;
					}
					// Time text then overrides DateAndTimeAnswer with the combined "D T" parse; if
					// that fails, the date-only value or the copied one stays.
					if (TimeAnswer.IsNotEmpty()) {
						DateTime dateAndTime;
						if (DateTime.TryParse(string.Format("{0} {1}", DateAnswerString, TimeAnswer).Trim(), cu, System.Globalization.DateTimeStyles.None, out dateAndTime)) {
							retVal.DateAndTimeAnswer = dateAndTime;
						}
					}
				}
			}
			return retVal;
		}


		/// <summary>
		/// Copies the fields straight back to a DocumentAnswer; the four text fields are ignored
		/// and no culture is needed, so the typed values come back unchanged.
		/// </summary>
		public DocumentAnswer ToDocumentAnswer() {
			var retVal = new DocumentAnswer() {
				Id = DocumentAnswerId,
				AssessmentId = AssessmentId,
				DocumentQuestionIdentifierId = QuestionIdentifierId,
				OriginAnswerId = OriginAnswerId,
				ManagerOverrideReason = ManagerOverrideReason,
				DecimalAnswer = DecimalAnswer,
				DateAnswer = DateAnswer,
				DateAndTimeAnswer = DateAndTimeAnswer,
				NumericAnswer = NumericAnswer,
				Comments = Comments,
				ParagraphAnswer = ParagraphAnswer,
				ShortAnswer = ShortAnswer,
				LookupObjectId = LookupObjectId,
				LookupObjectTypeName = LookupObjectTypeName,
				LookupObjectTitle = LookupText,
				LinkedRecordId = LinkedRecordId,
				LinkedRecordTypeName = LinkedRecordTypeName,
				PicklistValueId = SelectedPicklistValueId,
				SelectedPicklistIntValue = SelectedPicklistIntValue,
				MultichoiceAnswerId = MultiChoiceAnswerId,
				TrueFalseAnswer = TrueFalseAnswer,
				QuestionType = QuestionType,
				CheckListAnswers = CheckListAnswers,
				IsDateTimeAnswer = IsDateTimeAnswer,
				DocumentFieldText = DocumentFieldText,
				IsWriteBackField = IsWriteBackField,
				WriteBackRecordId = WriteBackRecordId,
				WriteBackObjectName = WriteBackObjectName,
				WriteBackFieldName = WriteBackFieldName,
				WriteBackPrimaryKeyName = WriteBackPrimaryKeyName,
				GridRowId = GridRowId,
				ImageId = ImageAnswerId,
				SignatureAnswerId = SignatureAnswerId,
			};
			return retVal;
		}
	}
}
