/*
 * Gives a typed, change-aware view of a documentquestionidentifier row, with values kept in
 * BusinessData field storage under the lower-case names of the nested Fields class. Each value
 * property reads through a typed base getter and writes through the string indexer. Reference
 * columns also carry a display name through separate reference-name members, and the two
 * question-type columns carry a pick-list code as well. Previous* properties read the earlier
 * value of the same keys, and *HasChanged flags report change per key. GetFieldNames supplies the
 * column list in alphabetical order, with the primary key included.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class DocumentQuestionIdentifierRecord : BusinessData
	{
		public new const string DatabaseTableName = "documentquestionidentifier";
		public new const string DatabasePrimaryKeyName = "documentquestionidentifierid";
		/// <summary>
		/// The primary field is identifier, not localidentifier; the two are separate string
		/// columns, each with its own property.
		/// </summary>
		public new const string PrimaryFieldName = "identifier";

		/// <summary>
		/// Defines the order of the field names of the record.
		/// </summary>
		public static new string[] GetFieldNames()
		{
			// The list is sorted by column name. That places the primary key
			// documentquestionidentifierid third, between documentid and documentsectionid, and
			// puts sdelinksectionmode before secondaryquestionid. Inactive from Fields is left
			// out. The array is written by hand rather than built from Fields, so a new column has
			// to be added here, to Fields and as a property.
			return new []
			{
				DocumentQuestionIdentifierRecord.Fields.ApplicableToSnapshot,
				DocumentQuestionIdentifierRecord.Fields.DocumentId,
				DatabasePrimaryKeyName,
				DocumentQuestionIdentifierRecord.Fields.DocumentSectionId,
				DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId,
				DocumentQuestionIdentifierRecord.Fields.HideQuestionText,
				DocumentQuestionIdentifierRecord.Fields.Identifier,
				DocumentQuestionIdentifierRecord.Fields.IsMandatory,
				DocumentQuestionIdentifierRecord.Fields.IsReportingColumnSearchable,
				DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId,
				DocumentQuestionIdentifierRecord.Fields.LocalIdentifier,
				DocumentQuestionIdentifierRecord.Fields.ManagerOverrideAllowed,
				DocumentQuestionIdentifierRecord.Fields.MandatoryOnCompletion,
				DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId,
				DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId,
				DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId,
				DocumentQuestionIdentifierRecord.Fields.QuestionTypeId,
				DocumentQuestionIdentifierRecord.Fields.QuestionViewId,
				DocumentQuestionIdentifierRecord.Fields.ReportingColumnAlias,
				DocumentQuestionIdentifierRecord.Fields.RowId,
				DocumentQuestionIdentifierRecord.Fields.SDELinkSectionMode,
				DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId,
				DocumentQuestionIdentifierRecord.Fields.ShowSDELink,
				DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId,
			};
		}
		
		/// <summary>
		/// Initializes an instance of the <see cref="DocumentQuestionIdentifierRecord"/> class.
		/// </summary>
		public DocumentQuestionIdentifierRecord()
			: base("documentquestionidentifier", "documentquestionidentifierid")
		{
		}
		
		/// <summary>
		/// Every value property here is nullable, so null comes back whenever nothing usable is
		/// stored, and callers must apply their own default.
		/// </summary>
		[IgnoreDataMember]
		public bool? ApplicableToSnapshot
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ApplicableToSnapshot);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.ApplicableToSnapshot] = value;
			}
		}
		
		/// <summary>
		/// Guid reference columns read through GetGuidValue. The setter passes the Guid? to the
		/// indexer as given, null included.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.DocumentId] = value;
			}
		}
		
		/// <summary>
		/// The document, section and section-question references each sit under their own key, and
		/// this class keeps no link between them.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentSectionId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.DocumentSectionId] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? DocumentSectionQuestionId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId] = value;
			}
		}
		
		/// <summary>
		/// Hiding the question text is a plain flag; this class applies no rule tying it to any
		/// other column.
		/// </summary>
		[IgnoreDataMember]
		public bool? HideQuestionText
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.HideQuestionText);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.HideQuestionText] = value;
			}
		}
		
		/// <summary>
		/// This is the record's primary field (PrimaryFieldName). The string is stored as given,
		/// and this class checks neither its length nor its format.
		/// </summary>
		[IgnoreDataMember]
		public string Identifier
		{
			get
			{
				return this.GetFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.Identifier);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.Identifier] = value;
			}
		}
		
		/// <summary>
		/// IsMandatory and MandatoryOnCompletion are separate columns with separate change flags;
		/// this class neither combines nor relates them.
		/// </summary>
		[IgnoreDataMember]
		public bool? IsMandatory
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.IsMandatory);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.IsMandatory] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? IsReportingColumnSearchable
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.IsReportingColumnSearchable);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.IsReportingColumnSearchable] = value;
			}
		}
		
		/// <summary>
		/// This is a reference column like the other Guid ids, with a display name in
		/// LinkedSubQuestionIdName and its own previous value and change flag.
		/// </summary>
		[IgnoreDataMember]
		public Guid? LinkedSubQuestionId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId] = value;
			}
		}
		
		/// <summary>
		/// A second string identifier kept apart from Identifier. Unlike the reference columns, it
		/// has no display name or code.
		/// </summary>
		[IgnoreDataMember]
		public string LocalIdentifier
		{
			get
			{
				return this.GetFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.LocalIdentifier);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.LocalIdentifier] = value;
			}
		}
		
		/// <summary>
		/// A stand-alone flag with its own previous value and change flag.
		/// </summary>
		[IgnoreDataMember]
		public bool? ManagerOverrideAllowed
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ManagerOverrideAllowed);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.ManagerOverrideAllowed] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? MandatoryOnCompletion
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.MandatoryOnCompletion);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.MandatoryOnCompletion] = value;
			}
		}
		
		/// <summary>
		/// An int pick-list column. Besides its display name, it exposes a code through
		/// ParentQuestionTypeIdCode, just as QuestionTypeId does.
		/// </summary>
		[IgnoreDataMember]
		public int? ParentQuestionTypeId
		{
			get
			{
				return this.GetFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId] = value;
			}
		}
		
		/// <summary>
		/// PrimaryQuestionId and SecondaryQuestionId are separate reference columns. Setting one
		/// goes through the indexer under its own key only.
		/// </summary>
		[IgnoreDataMember]
		public Guid? PrimaryQuestionId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? QuestionCatalogueId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId] = value;
			}
		}
		
		/// <summary>
		/// An int pick-list column whose display name and code are read from the same
		/// questiontypeid key.
		/// </summary>
		[IgnoreDataMember]
		public int? QuestionTypeId
		{
			get
			{
				return this.GetFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.QuestionTypeId] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? QuestionViewId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.QuestionViewId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.QuestionViewId] = value;
			}
		}
		
		/// <summary>
		/// The alias is a free string. Searchability is the separate IsReportingColumnSearchable
		/// flag, and this class enforces no link between the two.
		/// </summary>
		[IgnoreDataMember]
		public string ReportingColumnAlias
		{
			get
			{
				return this.GetFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.ReportingColumnAlias);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.ReportingColumnAlias] = value;
			}
		}
		
		/// <summary>
		/// A plain int. Unlike ParentQuestionTypeId and QuestionTypeId, it has no display name or
		/// code member, so no lookup is tied to it here.
		/// </summary>
		[IgnoreDataMember]
		public int? RowId
		{
			get
			{
				return this.GetFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.RowId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.RowId] = value;
			}
		}
		
		/// <summary>
		/// SDELinkSectionMode and ShowSDELink are separate bool columns; this class applies no
		/// dependency between them.
		/// </summary>
		[IgnoreDataMember]
		public bool? SDELinkSectionMode
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.SDELinkSectionMode);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.SDELinkSectionMode] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? SecondaryQuestionId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? ShowSDELink
		{
			get
			{
				return this.GetFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ShowSDELink);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.ShowSDELink] = value;
			}
		}
		
		/// <summary>
		/// The last reference column in sorted order; it has a display name, a previous value and a
		/// change flag like the others.
		/// </summary>
		[IgnoreDataMember]
		public Guid? TableQuestionCellId
		{
			get
			{
				return GetGuidValue(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId);
			}
			set
			{
				this[DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId] = value;
			}
		}
		
		/// <summary>
		/// A reference's display name is read and written through GetReferenceFieldValueName and
		/// SetReferenceFieldValueName under the same key as its Guid, not through the indexer.
		/// </summary>
		[IgnoreDataMember]
		public string DocumentIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentId, value);
			}
		}
		
		[IgnoreDataMember]
		public string DocumentSectionIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId, value);
			}
		}
		
		[IgnoreDataMember]
		public string DocumentSectionQuestionIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId, value);
			}
		}
		
		[IgnoreDataMember]
		public string LinkedSubQuestionIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId, value);
			}
		}
		
		/// <summary>
		/// Stores the display name of the parent question-type pick-list value, separately from its
		/// int.
		/// </summary>
		[IgnoreDataMember]
		public string ParentQuestionTypeIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId, value);
			}
		}
		
		/// <summary>
		/// Read-only: GetPickListCode looks up the code for the parentquestiontypeid key. There is
		/// no setter and no Previous counterpart.
		/// </summary>
		[IgnoreDataMember]
		public string ParentQuestionTypeIdCode
		{
			get
			{
				return GetPickListCode(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
		}
		
		[IgnoreDataMember]
		public string PrimaryQuestionIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId, value);
			}
		}
		
		[IgnoreDataMember]
		public string QuestionCatalogueIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId, value);
			}
		}
		
		[IgnoreDataMember]
		public string QuestionTypeIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId, value);
			}
		}
		
		/// <summary>
		/// Read-only code for the questiontypeid key, obtained the same way as
		/// ParentQuestionTypeIdCode.
		/// </summary>
		[IgnoreDataMember]
		public string QuestionTypeIdCode
		{
			get
			{
				return GetPickListCode(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
		}
		
		[IgnoreDataMember]
		public string QuestionViewIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionViewId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionViewId, value);
			}
		}
		
		[IgnoreDataMember]
		public string SecondaryQuestionIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId, value);
			}
		}
		
		[IgnoreDataMember]
		public string TableQuestionCellIdName
		{
			get
			{
				return GetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId);
			}
			set
			{
				SetReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId, value);
			}
		}
	
		/// <summary>
		/// Hides the base Fields class and holds lower-case column names. The primary key name
		/// lives in DatabasePrimaryKeyName rather than here.
		/// </summary>
		public new static class Fields 
		{
			public static readonly string ApplicableToSnapshot = "applicabletosnapshot";
			public static readonly string DocumentId = "documentid";
			public static readonly string DocumentSectionId = "documentsectionid";
			public static readonly string DocumentSectionQuestionId = "documentsectionquestionid";
			public static readonly string HideQuestionText = "hidequestiontext";
			public static readonly string Identifier = "identifier";
			/// <summary>
			/// Has no typed property and is absent from GetFieldNames, so any column list built
			/// from that method does not include it.
			/// </summary>
			public static readonly string Inactive = "inactive";
			public static readonly string IsMandatory = "ismandatory";
			public static readonly string IsReportingColumnSearchable = "isreportingcolumnsearchable";
			public static readonly string LinkedSubQuestionId = "linkedsubquestionid";
			public static readonly string LocalIdentifier = "localidentifier";
			public static readonly string ManagerOverrideAllowed = "manageroverrideallowed";
			public static readonly string MandatoryOnCompletion = "mandatoryoncompletion";
			public static readonly string ParentQuestionTypeId = "parentquestiontypeid";
			public static readonly string PrimaryQuestionId = "primaryquestionid";
			public static readonly string QuestionCatalogueId = "questioncatalogueid";
			public static readonly string QuestionTypeId = "questiontypeid";
			public static readonly string QuestionViewId = "questionviewid";
			public static readonly string ReportingColumnAlias = "reportingcolumnalias";
			public static readonly string RowId = "rowid";
			public static readonly string SDELinkSectionMode = "sdelinksectionmode";
			public static readonly string SecondaryQuestionId = "secondaryquestionid";
			public static readonly string ShowSDELink = "showsdelink";
			public static readonly string TableQuestionCellId = "tablequestioncellid";
		}
		
		/// <summary>
		/// Previous* getters follow the type of each current-value getter. Bool, int and string
		/// values use GetPreviousFieldValue&lt;T&gt;, Guid values use GetPreviousGuidValue, and
		/// display names use GetPreviousReferenceFieldValueName.
		/// </summary>
		public bool? PreviousApplicableToSnapshot
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ApplicableToSnapshot);
			}
		}
		
		public Guid? PreviousDocumentId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentId);
			}
		}
		
		/// <summary>
		/// Reads the earlier display name, separately from PreviousDocumentId, through the
		/// reference-name helper for the same key.
		/// </summary>
		public string PreviousDocumentIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentId);
			}
		}
		
		public Guid? PreviousDocumentSectionId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId);
			}
		}
		
		public string PreviousDocumentSectionIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId);
			}
		}
		
		public Guid? PreviousDocumentSectionQuestionId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId);
			}
		}
		
		public string PreviousDocumentSectionQuestionIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId);
			}
		}
		
		public bool? PreviousHideQuestionText
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.HideQuestionText);
			}
		}
		
		/// <summary>
		/// Reads the earlier value of the primary field, useful alongside IdentifierHasChanged.
		/// </summary>
		public string PreviousIdentifier
		{
			get
			{
				return this.GetPreviousFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.Identifier);
			}
		}
		
		public bool? PreviousIsMandatory
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.IsMandatory);
			}
		}
		
		public bool? PreviousIsReportingColumnSearchable
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.IsReportingColumnSearchable);
			}
		}
		
		public Guid? PreviousLinkedSubQuestionId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId);
			}
		}
		
		public string PreviousLinkedSubQuestionIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId);
			}
		}
		
		public string PreviousLocalIdentifier
		{
			get
			{
				return this.GetPreviousFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.LocalIdentifier);
			}
		}
		
		public bool? PreviousManagerOverrideAllowed
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ManagerOverrideAllowed);
			}
		}
		
		public bool? PreviousMandatoryOnCompletion
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.MandatoryOnCompletion);
			}
		}
		
		/// <summary>
		/// Returns the earlier int only. Neither question-type column has a previous code property,
		/// just the earlier id and name.
		/// </summary>
		public int? PreviousParentQuestionTypeId
		{
			get
			{
				return this.GetPreviousFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
		}
		
		public string PreviousParentQuestionTypeIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
		}
		
		public Guid? PreviousPrimaryQuestionId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId);
			}
		}
		
		public string PreviousPrimaryQuestionIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId);
			}
		}
		
		public Guid? PreviousQuestionCatalogueId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId);
			}
		}
		
		public string PreviousQuestionCatalogueIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId);
			}
		}
		
		public int? PreviousQuestionTypeId
		{
			get
			{
				return this.GetPreviousFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
		}
		
		public string PreviousQuestionTypeIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
		}
		
		public Guid? PreviousQuestionViewId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.QuestionViewId);
			}
		}
		
		public string PreviousQuestionViewIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.QuestionViewId);
			}
		}
		
		public string PreviousReportingColumnAlias
		{
			get
			{
				return this.GetPreviousFieldValue<string>(DocumentQuestionIdentifierRecord.Fields.ReportingColumnAlias);
			}
		}
		
		/// <summary>
		/// Reads the earlier row number. Like RowId itself, it has no name counterpart.
		/// </summary>
		public int? PreviousRowId
		{
			get
			{
				return this.GetPreviousFieldValue<int?>(DocumentQuestionIdentifierRecord.Fields.RowId);
			}
		}
		
		public bool? PreviousSDELinkSectionMode
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.SDELinkSectionMode);
			}
		}
		
		public Guid? PreviousSecondaryQuestionId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId);
			}
		}
		
		public string PreviousSecondaryQuestionIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId);
			}
		}
		
		public bool? PreviousShowSDELink
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>(DocumentQuestionIdentifierRecord.Fields.ShowSDELink);
			}
		}
		
		public Guid? PreviousTableQuestionCellId
		{
			get
			{
				return GetPreviousGuidValue(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId);
			}
		}
		
		/// <summary>
		/// The last previous-value member. It reads the earlier display name of the table-cell
		/// reference under the tablequestioncellid key.
		/// </summary>
		public string PreviousTableQuestionCellIdName
		{
			get
			{
				return GetPreviousReferenceFieldValueName(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId);
			}
		}
		
		/// <summary>
		/// Change flags exist only for value columns, not for the Name or Code members, which share
		/// their id column's key. Each flag returns a plain bool.
		/// </summary>
		public bool ApplicableToSnapshotHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.ApplicableToSnapshot);
			}
		}
		
		public bool DocumentIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.DocumentId);
			}
		}
		
		public bool DocumentSectionIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.DocumentSectionId);
			}
		}
		
		public bool DocumentSectionQuestionIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.DocumentSectionQuestionId);
			}
		}
		
		public bool HideQuestionTextHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.HideQuestionText);
			}
		}
		
		/// <summary>
		/// Reports change on the primary field identifier; LocalIdentifierHasChanged covers the
		/// other identifier.
		/// </summary>
		public bool IdentifierHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.Identifier);
			}
		}
		
		public bool IsMandatoryHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.IsMandatory);
			}
		}
		
		public bool IsReportingColumnSearchableHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.IsReportingColumnSearchable);
			}
		}
		
		public bool LinkedSubQuestionIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.LinkedSubQuestionId);
			}
		}
		
		public bool LocalIdentifierHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.LocalIdentifier);
			}
		}
		
		public bool ManagerOverrideAllowedHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.ManagerOverrideAllowed);
			}
		}
		
		public bool MandatoryOnCompletionHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.MandatoryOnCompletion);
			}
		}
		
		/// <summary>
		/// Asks about the parentquestiontypeid key, which its display name and code share, so there
		/// is no separate flag for either.
		/// </summary>
		public bool ParentQuestionTypeIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.ParentQuestionTypeId);
			}
		}
		
		public bool PrimaryQuestionIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.PrimaryQuestionId);
			}
		}
		
		public bool QuestionCatalogueIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.QuestionCatalogueId);
			}
		}
		
		public bool QuestionTypeIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.QuestionTypeId);
			}
		}
		
		public bool QuestionViewIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.QuestionViewId);
			}
		}
		
		public bool ReportingColumnAliasHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.ReportingColumnAlias);
			}
		}
		
		/// <summary>
		/// Reports change on the plain int row column under the rowid key.
		/// </summary>
		public bool RowIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.RowId);
			}
		}
		
		public bool SDELinkSectionModeHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.SDELinkSectionMode);
			}
		}
		
		public bool SecondaryQuestionIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.SecondaryQuestionId);
			}
		}
		
		public bool ShowSDELinkHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.ShowSDELink);
			}
		}
		
		/// <summary>
		/// The last change flag in the class; it asks HasChanged about the tablequestioncellid key.
		/// </summary>
		public bool TableQuestionCellIdHasChanged
		{
			get
			{
				return HasChanged(DocumentQuestionIdentifierRecord.Fields.TableQuestionCellId);
			}
		}
	}
}
