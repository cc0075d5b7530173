/*
 * Gives a typed, change-aware view of a documentprinttemplate row whose values sit in BusinessData
 * field storage under the lower-case names in the nested Fields class. Each typed property reads
 * through a base getter and writes through the string indexer, the same indexer
 * DocumentPrintTemplate.ToBusinessData fills. Reference columns also expose a display name, and
 * the pick-list column a code. Previous* properties and *HasChanged flags read the earlier value
 * and the change state of the same keys. GetFieldNames supplies the column list that
 * DocumentPrintTemplate passes to DataQuery.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class DocumentPrintTemplateRecord : BusinessData
	{
		public new const string DatabaseTableName = "documentprinttemplate";
		public new const string DatabasePrimaryKeyName = "documentprinttemplateid";
		public new const string PrimaryFieldName = "name";

		/// <summary>
		/// Defines the order of the field names of the record.
		/// </summary>
		public static new string[] GetFieldNames()
		{
			// Columns are sorted by name, which puts the primary key third, between documentid and
			// fileid. Inactive from Fields is left out. The list is written by hand, so a new
			// column must be added here as well as to Fields.
			return new []
			{
				DocumentPrintTemplateRecord.Fields.AllowBlankOutput,
				DocumentPrintTemplateRecord.Fields.DocumentId,
				DatabasePrimaryKeyName,
				DocumentPrintTemplateRecord.Fields.FileId,
				DocumentPrintTemplateRecord.Fields.LanguageId,
				DocumentPrintTemplateRecord.Fields.Name,
				DocumentPrintTemplateRecord.Fields.PrintFileTypeId,
				DocumentPrintTemplateRecord.Fields.ProtectDocument,
				DocumentPrintTemplateRecord.Fields.SkipUnansweredQuestions,
				DocumentPrintTemplateRecord.Fields.ValidForSnapshot,
			};
		}
		
		/// <summary>
		/// Initializes an instance of the <see cref="DocumentPrintTemplateRecord"/> class.
		/// </summary>
		public DocumentPrintTemplateRecord()
			: base("documentprinttemplate", "documentprinttemplateid")
		{
		}
		
		/// <summary>
		/// Typed properties are excluded from DataContract serialization. The setter hands the
		/// value, null included, to the indexer under the field's key.
		/// </summary>
		[IgnoreDataMember]
		public bool? AllowBlankOutput
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.AllowBlankOutput);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.AllowBlankOutput] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? DocumentId
		{
			// Guid columns read through GetGuidValue rather than GetFieldValue<Guid?>, so every
			// Guid-typed property here shares that helper.
			get
			{
				return GetGuidValue(DocumentPrintTemplateRecord.Fields.DocumentId);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.DocumentId] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? FileId
		{
			get
			{
				return GetGuidValue(DocumentPrintTemplateRecord.Fields.FileId);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.FileId] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? LanguageId
		{
			get
			{
				return GetGuidValue(DocumentPrintTemplateRecord.Fields.LanguageId);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.LanguageId] = value;
			}
		}
		
		[IgnoreDataMember]
		public string Name
		{
			get
			{
				return this.GetFieldValue<string>(DocumentPrintTemplateRecord.Fields.Name);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.Name] = value;
			}
		}
		
		[IgnoreDataMember]
		public int? PrintFileTypeId
		{
			// Stored as a nullable int. DocumentPrintTemplate.Template casts it to PrintFileType,
			// and the value also has a display name and a pick-list code below.
			get
			{
				return this.GetFieldValue<int?>(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.PrintFileTypeId] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? ProtectDocument
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.ProtectDocument);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.ProtectDocument] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? SkipUnansweredQuestions
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.SkipUnansweredQuestions);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.SkipUnansweredQuestions] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? ValidForSnapshot
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.ValidForSnapshot);
			}
			set
			{
				this[DocumentPrintTemplateRecord.Fields.ValidForSnapshot] = value;
			}
		}
		
		/// <summary>
		/// The display name of a reference column is read and written through separate base
		/// members, keyed by the same field name as its Guid rather than going through the indexer.
		/// </summary>
		[IgnoreDataMember]
		public string DocumentIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.DocumentId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.DocumentId, value);
			}
		}
		
		[IgnoreDataMember]
		public string LanguageIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.LanguageId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.LanguageId, value);
			}
		}
		
		[IgnoreDataMember]
		public string PrintFileTypeIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.PrintFileTypeId, value);
			}
		}
		
		/// <summary>
		/// Read-only: GetPickListCode looks up the code for the printfiletypeid key, and there is
		/// no setter.
		/// </summary>
		[IgnoreDataMember]
		public string PrintFileTypeIdCode
		{
			get
			{
				return GetPickListCode(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
		}
	
		/// <summary>
		/// Hides the base Fields class. All names are lower-case to match the lower-cased switch in
		/// DocumentPrintTemplate.SetValue. The primary key name lives in DatabasePrimaryKeyName,
		/// and Inactive has no typed property.
		/// </summary>
		public new static class Fields 
		{
			public static readonly string AllowBlankOutput = "allowblankoutput";
			public static readonly string DocumentId = "documentid";
			public static readonly string FileId = "fileid";
			public static readonly string Inactive = "inactive";
			public static readonly string LanguageId = "languageid";
			public static readonly string Name = "name";
			public static readonly string PrintFileTypeId = "printfiletypeid";
			public static readonly string ProtectDocument = "protectdocument";
			public static readonly string SkipUnansweredQuestions = "skipunansweredquestions";
			public static readonly string ValidForSnapshot = "validforsnapshot";
		}
		
		/// <summary>
		/// Previous* properties are read-only and use the same keys as the current-value
		/// properties. Each reads through the previous-value helper matching its type:
		/// GetPreviousFieldValue, GetPreviousGuidValue or GetPreviousReferenceFieldValueName.
		/// </summary>
		public bool? PreviousAllowBlankOutput
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.AllowBlankOutput);
			}
		}
		
		public Guid? PreviousDocumentId
		{
			get
			{
				return GetPreviousGuidValue(DocumentPrintTemplateRecord.Fields.DocumentId);
			}
		}
		
		/// <summary>
		/// Reads the earlier display name of the document reference, separately from
		/// PreviousDocumentId.
		/// </summary>
		public string PreviousDocumentIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.DocumentId);
			}
		}
		
		public Guid? PreviousFileId
		{
			get
			{
				return GetPreviousGuidValue(DocumentPrintTemplateRecord.Fields.FileId);
			}
		}
		
		public Guid? PreviousLanguageId
		{
			get
			{
				return GetPreviousGuidValue(DocumentPrintTemplateRecord.Fields.LanguageId);
			}
		}
		
		public string PreviousLanguageIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.LanguageId);
			}
		}
		
		public string PreviousName
		{
			get
			{
				return this.GetPreviousFieldValue<string>(DocumentPrintTemplateRecord.Fields.Name);
			}
		}
		
		/// <summary>
		/// There is no previous counterpart for PrintFileTypeIdCode, only for the id and its name.
		/// </summary>
		public int? PreviousPrintFileTypeId
		{
			get
			{
				return this.GetPreviousFieldValue<int?>(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
		}
		
		public string PreviousPrintFileTypeIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
		}
		
		public bool? PreviousProtectDocument
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.ProtectDocument);
			}
		}
		
		public bool? PreviousSkipUnansweredQuestions
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.SkipUnansweredQuestions);
			}
		}
		
		public bool? PreviousValidForSnapshot
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentPrintTemplateRecord.Fields.ValidForSnapshot);
			}
		}
		
		/// <summary>
		/// Each change flag asks HasChanged about a single field key and returns a plain bool, not
		/// a nullable one.
		/// </summary>
		public bool AllowBlankOutputHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.AllowBlankOutput);
			}
		}
		
		public bool DocumentIdHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.DocumentId);
			}
		}
		
		public bool FileIdHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.FileId);
			}
		}
		
		public bool LanguageIdHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.LanguageId);
			}
		}
		
		public bool NameHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.Name);
			}
		}
		
		public bool PrintFileTypeIdHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.PrintFileTypeId);
			}
		}
		
		public bool ProtectDocumentHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.ProtectDocument);
			}
		}
		
		public bool SkipUnansweredQuestionsHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.SkipUnansweredQuestions);
			}
		}
		
		/// <summary>
		/// ValidForSnapshot has a change flag here even though DocumentPrintTemplate.Template does
		/// not pass the value on.
		/// </summary>
		public bool ValidForSnapshotHasChanged
		{
			get
			{
				return HasChanged(DocumentPrintTemplateRecord.Fields.ValidForSnapshot);
			}
		}
	}
}
