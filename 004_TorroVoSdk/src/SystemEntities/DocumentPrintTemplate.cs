/*
 * Maps one documentprinttemplate row between three shapes: this cached object with plain nullable
 * properties, a DocumentPrintTemplateRecord for the business layer, and a PrintTemplate used for
 * printing. Rows loaded by RetrieveByIdQuery or RetrieveMultipleQuery are fed into SetValue one
 * column at a time. ToBusinessData copies the properties back under the same lower-case column
 * names. Template projects them onto a print object, turning nulls into defaults.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk;

using LorvoVia.Foundation.Enums;
using System.Net.Http;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class DocumentPrintTemplate : CachedInstance
	{
		public new const string DatabaseTableName = "documentprinttemplate";
		public new const string DatabasePrimaryKeyName = "documentprinttemplateid";
		public new const string PrimaryFieldName = "name";

		public DocumentPrintTemplate() : base("documentprinttemplate", "documentprinttemplateid")
		{
		}
		
		[DataMember]
		public bool? AllowBlankOutput { get; set; }

		[DataMember]
		public Guid? DocumentId { get; set; }

		[DataMember]
		public Guid? FileId { get; set; }

		[DataMember]
		public Guid? LanguageId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public int? PrintFileTypeId { get; set; }

		[DataMember]
		public bool? ProtectDocument { get; set; }

		[DataMember]
		public bool? SkipUnansweredQuestions { get; set; }

		[DataMember]
		public bool? ValidForSnapshot { get; set; }

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Selects the columns listed by DocumentPrintTemplateRecord.GetFieldNames under an And
			// filter, then narrows to the row whose primary key equals id. Unlike
			// RetrieveMultipleQuery, this does not exclude inactive rows.
			var query = new DataQuery(DatabaseTableName, DocumentPrintTemplateRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new TorroVo.Sdk.Query.DataFilter(Enums.LogicalOperator.And) };
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// When includeInactive is false, only rows whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive = false)
		{
			var query = new DataQuery(DatabaseTableName, DocumentPrintTemplateRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
			// The inactive column is filtered on, but it is not in the field list passed to
			// DataQuery, so SetValue has no case for it.
			if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return query;
		}

		internal override void SetValue(string field, object value)
		{
			// A null column leaves the property at its current value instead of clearing it. Names
			// are compared lower-cased, and unknown names fall through with no effect. The casts
			// below do no conversion, so a value must already be boxed as the property's type; for
			// example, a boxed int given for allowblankoutput throws InvalidCastException.
			if (value == null) return;

			switch(field.ToLower())
			{
				case "allowblankoutput":
					AllowBlankOutput = (bool?)value;
					break;
				case "documentid":
					DocumentId = ToGuid(value);
					break;
				case "fileid":
					FileId = ToGuid(value);
					break;
				case "languageid":
					LanguageId = ToGuid(value);
					break;
				case "name":
					Name = (string)value;
					break;
				case "printfiletypeid":
					PrintFileTypeId = (int?)value;
					break;
				case "protectdocument":
					ProtectDocument = (bool?)value;
					break;
				case "skipunansweredquestions":
					SkipUnansweredQuestions = (bool?)value;
					break;
				case "validforsnapshot":
					ValidForSnapshot = (bool?)value;
					break;
				case "documentprinttemplateid":
					// The primary key sets both DataId and Id. Calling .Value requires ToGuid to
					// return a Guid here.
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		public override T ToBusinessData<T>()
		{
			DocumentPrintTemplateRecord record = new DocumentPrintTemplateRecord();
			record["allowblankoutput"] = AllowBlankOutput;
			record["documentid"] = DocumentId;
			record["fileid"] = FileId;
			record["languageid"] = LanguageId;
			record["name"] = Name;
			record["printfiletypeid"] = PrintFileTypeId;
			record["protectdocument"] = ProtectDocument;
			record["skipunansweredquestions"] = SkipUnansweredQuestions;
			record["validforsnapshot"] = ValidForSnapshot;
			// Every property is written even when null, but the key entry is added only once
			// DataId is non-empty.
			if (DataId != Guid.Empty) record["documentprinttemplateid"] = DataId;
			// Returns null when the record cannot be converted to T by reference.
			return record as T;
		}
		
		public PrintTemplate Template
		{
			get
			{
				// Builds a new object on each read. Null flags become false, and a null
				// PrintFileTypeId becomes (PrintFileType)0. AllowBlankOutput, DocumentId and
				// ValidForSnapshot are not carried over.
				return new PrintTemplate
				{
					Id = DataId,
					TemplateName = Name,
					FileId = FileId,
					LanguageId = LanguageId,
					ProtectDocument = ProtectDocument.GetValueOrDefault(),
					PrintFileType = (Enums.PrintFileType)PrintFileTypeId.GetValueOrDefault(0),
					SkipUnansweredQuestions = SkipUnansweredQuestions.GetValueOrDefault()
				};
			}
		}
	}
}
