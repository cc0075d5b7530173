/*
 * Maps one row of the documentsectionquestion table onto typed C# properties by wrapping the field
 * store of the BusinessData base class. Each typed property reads through a base getter and writes
 * through the base indexer. Its key is a column name from the nested Fields class, so this class
 * declares no instance fields of its own. Parallel property groups use the same keys to expose the
 * display name of reference columns, the option-set code of picklist columns, the prior value and
 * a changed flag. GetFieldNames supplies the column list that the query builders near the end pass
 * to DataQuery, filtered on the primary key for a single record or unfiltered for many.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Claims;
using System.ServiceModel;

namespace TorroVo.Sdk.SystemEntities
{
	#region Entity
	/// <summary>
	/// DocumentSectionQuestion record.
	/// </summary>
	[DataContract]
	public class DocumentSectionQuestionRecord : BusinessData
	{
		#region Initialization and Field Names

		/// <summary>
		/// Database table name
		/// </summary>
		public const string DatabaseTableName = "documentsectionquestion";
		/// <summary>
		/// Primary key field name returns documentsectionquestionid.
		/// </summary>
		public const string DatabasePrimaryKeyName = "documentsectionquestionid";
		/// <summary>
		/// Primary field name returns name.
		/// </summary>
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// Returns a list of field names for use for bulk loading when retrieving a single record.
		/// This does not include child relationships or many to many relationships.
		/// </summary>
		/// <returns>List of all non-relationship field names.</returns>
		public static string[] GetFieldNames()
		{
			// SIZE must equal the number of strings in the initializer below, currently 41. C#
			// rejects an array creation whose explicit length and element count differ, so adding
			// or removing a column name means changing this constant in the same edit, or the file
			// stops compiling.
			const int SIZE = 41;
			// A new array is created on every call, so a caller may change the returned array
			// without affecting later calls. The names are kept in alphabetical order. Unlike the
			// Fields class, the list includes the primary key documentsectionquestionid but not
			// inactive. Both query builders below request exactly this list, so they do not ask
			// for any column missing from it.
			string[] all = new string[SIZE] {
				"applicabletosnapshot",
				"availabilityid",
				"availableinmobile",
				"commentlabellocalizedstringid",
				"commentlabeltext",
				"dateformatid",
				"defaultsdeenabled",
				"displaydatetimeingridformat",
				"displayinnerborder",
				"displayouterborder",
				"displayposition",
				"documentsectionquestionid",
				"hideouterbordernonchoicequestion",
				"hidequestiontext",
				"hidesubheadingtext",
				"includeusercomments",
				"name",
				"numberofcolumns",
				"numberofcommentrows",
				"numberofrows",
				"printcolspan",
				"printcolumnpositionid",
				"printinstructions",
				"printquestiontext",
				"printrowposition",
				"printselectedvalueonly",
				"printsubheadingtext",
				"questioncatalogueid",
				"questioncolumnwidth",
				"questionnumber",
				"questionpositionid",
				"rowheight",
				"sectionid",
				"sectionquestionidentifier",
				"showcheckboxinprint",
				"showquestiontextinsidebox",
				"showyescheckboxonly",
				"timeformatid",
				"usernotes",
				"usernotesdisplayexpanded",
				"usernoteslocalizedstringid",
			};

			// Always returns the full list; a caller who wants fewer columns passes its own names
			// to the static RetriveByIdQuery instead.
			return all;
		}
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DocumentSectionQuestionRecord() : base(DatabaseTableName, DatabasePrimaryKeyName){}

		#endregion //Initialization and Field Names
		#region Properties

		/// <summary>
		/// None of the properties in this region stores anything itself. Each getter asks the base
		/// record for the value under its Fields key, and each setter assigns through the base
		/// indexer under the same key. A property and its Previous and HasChanged counterparts
		/// therefore all refer to one stored entry. [IgnoreDataMember] keeps these wrappers out of
		/// data-contract serialization.
		/// </summary>
		[IgnoreDataMember]
		public bool? ApplicableToSnapshot
		{
			get { return GetFieldValue<bool?>(Fields.ApplicableToSnapshot); }
			set { this[Fields.ApplicableToSnapshot] = value; }
		}
		

		/// <summary>
		/// AvailabilityId is one of the int picklist columns. Besides this numeric value it has
		/// AvailabilityIdName and a read-only AvailabilityIdCode further down, and both are looked
		/// up by this same key.
		/// </summary>
		[IgnoreDataMember]
		public int? AvailabilityId
		{
			get { return GetFieldValue<int?>(Fields.AvailabilityId); }
			set { this[Fields.AvailabilityId] = value; }
		}
		

		[IgnoreDataMember]
		public bool? AvailableInMobile
		{
			get { return GetFieldValue<bool?>(Fields.AvailableInMobile); }
			set { this[Fields.AvailableInMobile] = value; }
		}
		

		/// <summary>
		/// Guid columns are read through GetGuidValue rather than GetFieldValue, while their
		/// setters still go through the plain indexer. CommentLabelLocalizedStringId,
		/// QuestionCatalogueId, SectionId and UserNotesLocalizedStringId all follow this pattern.
		/// </summary>
		[IgnoreDataMember]
		public Guid? CommentLabelLocalizedStringId
		{
			get { return GetGuidValue(Fields.CommentLabelLocalizedStringId); }
			set { this[Fields.CommentLabelLocalizedStringId] = value; }
		}
		

		/// <summary>
		/// String columns are read with GetFieldValue&lt;string&gt;. The other non-Guid columns are
		/// read as bool?, int? or decimal?, which leaves room for a null that is distinct from
		/// false or zero.
		/// </summary>
		[IgnoreDataMember]
		public string CommentLabelText
		{
			get { return GetFieldValue<string>(Fields.CommentLabelText); }
			set { this[Fields.CommentLabelText] = value; }
		}
		

		[IgnoreDataMember]
		public int? DateFormatId
		{
			get { return GetFieldValue<int?>(Fields.DateFormatId); }
			set { this[Fields.DateFormatId] = value; }
		}
		

		[IgnoreDataMember]
		public bool? DefaultSDEEnabled
		{
			get { return GetFieldValue<bool?>(Fields.DefaultSDEEnabled); }
			set { this[Fields.DefaultSDEEnabled] = value; }
		}
		

		[IgnoreDataMember]
		public bool? DisplayDateTimeInGridFormat
		{
			get { return GetFieldValue<bool?>(Fields.DisplayDateTimeInGridFormat); }
			set { this[Fields.DisplayDateTimeInGridFormat] = value; }
		}
		

		[IgnoreDataMember]
		public bool? DisplayInnerBorder
		{
			get { return GetFieldValue<bool?>(Fields.DisplayInnerBorder); }
			set { this[Fields.DisplayInnerBorder] = value; }
		}
		

		[IgnoreDataMember]
		public bool? DisplayOuterBorder
		{
			get { return GetFieldValue<bool?>(Fields.DisplayOuterBorder); }
			set { this[Fields.DisplayOuterBorder] = value; }
		}
		

		[IgnoreDataMember]
		public int? DisplayPosition
		{
			get { return GetFieldValue<int?>(Fields.DisplayPosition); }
			set { this[Fields.DisplayPosition] = value; }
		}
		

		[IgnoreDataMember]
		public bool? HideOuterBorderNonChoiceQuestion
		{
			get { return GetFieldValue<bool?>(Fields.HideOuterBorderNonChoiceQuestion); }
			set { this[Fields.HideOuterBorderNonChoiceQuestion] = value; }
		}
		

		[IgnoreDataMember]
		public bool? HideQuestionText
		{
			get { return GetFieldValue<bool?>(Fields.HideQuestionText); }
			set { this[Fields.HideQuestionText] = value; }
		}
		

		[IgnoreDataMember]
		public bool? HideSubHeadingText
		{
			get { return GetFieldValue<bool?>(Fields.HideSubHeadingText); }
			set { this[Fields.HideSubHeadingText] = value; }
		}
		

		[IgnoreDataMember]
		public bool? IncludeUserComments
		{
			get { return GetFieldValue<bool?>(Fields.IncludeUserComments); }
			set { this[Fields.IncludeUserComments] = value; }
		}
		

		/// <summary>
		/// Name is the column that PrimaryFieldName refers to.
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>(Fields.Name); }
			set { this[Fields.Name] = value; }
		}
		

		[IgnoreDataMember]
		public int? NumberOfColumns
		{
			get { return GetFieldValue<int?>(Fields.NumberOfColumns); }
			set { this[Fields.NumberOfColumns] = value; }
		}
		

		[IgnoreDataMember]
		public int? NumberOfCommentRows
		{
			get { return GetFieldValue<int?>(Fields.NumberOfCommentRows); }
			set { this[Fields.NumberOfCommentRows] = value; }
		}
		

		[IgnoreDataMember]
		public int? NumberOfRows
		{
			get { return GetFieldValue<int?>(Fields.NumberOfRows); }
			set { this[Fields.NumberOfRows] = value; }
		}
		

		[IgnoreDataMember]
		public int? PrintColSpan
		{
			get { return GetFieldValue<int?>(Fields.PrintColSpan); }
			set { this[Fields.PrintColSpan] = value; }
		}
		

		[IgnoreDataMember]
		public int? PrintColumnPositionId
		{
			get { return GetFieldValue<int?>(Fields.PrintColumnPositionId); }
			set { this[Fields.PrintColumnPositionId] = value; }
		}
		

		[IgnoreDataMember]
		public bool? PrintInstructions
		{
			get { return GetFieldValue<bool?>(Fields.PrintInstructions); }
			set { this[Fields.PrintInstructions] = value; }
		}
		

		[IgnoreDataMember]
		public bool? PrintQuestionText
		{
			get { return GetFieldValue<bool?>(Fields.PrintQuestionText); }
			set { this[Fields.PrintQuestionText] = value; }
		}
		

		[IgnoreDataMember]
		public int? PrintRowPosition
		{
			get { return GetFieldValue<int?>(Fields.PrintRowPosition); }
			set { this[Fields.PrintRowPosition] = value; }
		}
		

		[IgnoreDataMember]
		public bool? PrintSelectedValueOnly
		{
			get { return GetFieldValue<bool?>(Fields.PrintSelectedValueOnly); }
			set { this[Fields.PrintSelectedValueOnly] = value; }
		}
		

		[IgnoreDataMember]
		public bool? PrintSubHeadingText
		{
			get { return GetFieldValue<bool?>(Fields.PrintSubHeadingText); }
			set { this[Fields.PrintSubHeadingText] = value; }
		}
		

		[IgnoreDataMember]
		public Guid? QuestionCatalogueId
		{
			get { return GetGuidValue(Fields.QuestionCatalogueId); }
			set { this[Fields.QuestionCatalogueId] = value; }
		}
		

		/// <summary>
		/// QuestionColumnWidth is the only column typed as decimal?; every other numeric column in
		/// this record is int?.
		/// </summary>
		[IgnoreDataMember]
		public decimal? QuestionColumnWidth
		{
			get { return GetFieldValue<decimal?>(Fields.QuestionColumnWidth); }
			set { this[Fields.QuestionColumnWidth] = value; }
		}
		

		/// <summary>
		/// QuestionNumber is held as a string, not a number, so sorting or comparing it follows
		/// text rules; for example, "10" orders before "9" in an ordinal comparison.
		/// </summary>
		[IgnoreDataMember]
		public string QuestionNumber
		{
			get { return GetFieldValue<string>(Fields.QuestionNumber); }
			set { this[Fields.QuestionNumber] = value; }
		}
		

		[IgnoreDataMember]
		public int? QuestionPositionId
		{
			get { return GetFieldValue<int?>(Fields.QuestionPositionId); }
			set { this[Fields.QuestionPositionId] = value; }
		}
		

		[IgnoreDataMember]
		public int? RowHeight
		{
			get { return GetFieldValue<int?>(Fields.RowHeight); }
			set { this[Fields.RowHeight] = value; }
		}
		

		[IgnoreDataMember]
		public Guid? SectionId
		{
			get { return GetGuidValue(Fields.SectionId); }
			set { this[Fields.SectionId] = value; }
		}
		

		[IgnoreDataMember]
		public string SectionQuestionIdentifier
		{
			get { return GetFieldValue<string>(Fields.SectionQuestionIdentifier); }
			set { this[Fields.SectionQuestionIdentifier] = value; }
		}
		

		[IgnoreDataMember]
		public bool? ShowCheckBoxInPrint
		{
			get { return GetFieldValue<bool?>(Fields.ShowCheckBoxInPrint); }
			set { this[Fields.ShowCheckBoxInPrint] = value; }
		}
		

		[IgnoreDataMember]
		public bool? ShowQuestionTextInsideBox
		{
			get { return GetFieldValue<bool?>(Fields.ShowQuestionTextInsideBox); }
			set { this[Fields.ShowQuestionTextInsideBox] = value; }
		}
		

		[IgnoreDataMember]
		public bool? ShowYesCheckboxOnly
		{
			get { return GetFieldValue<bool?>(Fields.ShowYesCheckboxOnly); }
			set { this[Fields.ShowYesCheckboxOnly] = value; }
		}
		

		[IgnoreDataMember]
		public int? TimeFormatId
		{
			get { return GetFieldValue<int?>(Fields.TimeFormatId); }
			set { this[Fields.TimeFormatId] = value; }
		}
		

		[IgnoreDataMember]
		public string UserNotes
		{
			get { return GetFieldValue<string>(Fields.UserNotes); }
			set { this[Fields.UserNotes] = value; }
		}
		

		[IgnoreDataMember]
		public bool? UserNotesDisplayExpanded
		{
			get { return GetFieldValue<bool?>(Fields.UserNotesDisplayExpanded); }
			set { this[Fields.UserNotesDisplayExpanded] = value; }
		}
		

		[IgnoreDataMember]
		public Guid? UserNotesLocalizedStringId
		{
			get { return GetGuidValue(Fields.UserNotesLocalizedStringId); }
			set { this[Fields.UserNotesLocalizedStringId] = value; }
		}
		/// <summary>
		/// Name of reference field AvailabilityId
		/// </summary>
		[IgnoreDataMember]
		public string AvailabilityIdName
		{
			// The Name accessors for reference columns go through GetReferenceFieldValueName and
			// SetReferenceFieldValueName, keyed on the id column itself rather than on a column of
			// their own. No ...Name entry appears in GetFieldNames or in Fields.
			get { return GetReferenceFieldValueName(Fields.AvailabilityId); }
			set { SetReferenceFieldValueName(Fields.AvailabilityId, value); }
		}
		/// <summary>
		/// Code (Option Set Value) of Picklist Field AvailabilityId (availability)
		/// </summary>
		[IgnoreDataMember]
		public string AvailabilityIdCode // Picklist
		{
			// Code accessors are read-only and exist only for the five int picklist columns:
			// AvailabilityId, DateFormatId, PrintColumnPositionId, QuestionPositionId and
			// TimeFormatId. Each returns, as a string, the value that GetPickListCode gives for
			// its key.
			get { return GetPickListCode(Fields.AvailabilityId); }
		}
		/// <summary>
		/// Name of reference field CommentLabelLocalizedStringId
		/// </summary>
		[IgnoreDataMember]
		public string CommentLabelLocalizedStringIdName
		{
			// Like the other Guid reference columns, CommentLabelLocalizedStringId gets a settable
			// Name accessor but no Code accessor; Code accessors appear only for the int picklist
			// columns.
			get { return GetReferenceFieldValueName(Fields.CommentLabelLocalizedStringId); }
			set { SetReferenceFieldValueName(Fields.CommentLabelLocalizedStringId, value); }
		}
		/// <summary>
		/// Name of reference field DateFormatId
		/// </summary>
		[IgnoreDataMember]
		public string DateFormatIdName
		{
			get { return GetReferenceFieldValueName(Fields.DateFormatId); }
			set { SetReferenceFieldValueName(Fields.DateFormatId, value); }
		}
		/// <summary>
		/// Code (Option Set Value) of Picklist Field DateFormatId (dateformat)
		/// </summary>
		[IgnoreDataMember]
		public string DateFormatIdCode // Picklist
		{
			get { return GetPickListCode(Fields.DateFormatId); }
		}
		/// <summary>
		/// Name of reference field PrintColumnPositionId
		/// </summary>
		[IgnoreDataMember]
		public string PrintColumnPositionIdName
		{
			get { return GetReferenceFieldValueName(Fields.PrintColumnPositionId); }
			set { SetReferenceFieldValueName(Fields.PrintColumnPositionId, value); }
		}
		/// <summary>
		/// Code (Option Set Value) of Picklist Field PrintColumnPositionId (valignment)
		/// </summary>
		[IgnoreDataMember]
		public string PrintColumnPositionIdCode // Picklist
		{
			get { return GetPickListCode(Fields.PrintColumnPositionId); }
		}
		/// <summary>
		/// Name of reference field QuestionCatalogueId
		/// </summary>
		[IgnoreDataMember]
		public string QuestionCatalogueIdName
		{
			get { return GetReferenceFieldValueName(Fields.QuestionCatalogueId); }
			set { SetReferenceFieldValueName(Fields.QuestionCatalogueId, value); }
		}
		/// <summary>
		/// Name of reference field QuestionPositionId
		/// </summary>
		[IgnoreDataMember]
		public string QuestionPositionIdName
		{
			get { return GetReferenceFieldValueName(Fields.QuestionPositionId); }
			set { SetReferenceFieldValueName(Fields.QuestionPositionId, value); }
		}
		/// <summary>
		/// Code (Option Set Value) of Picklist Field QuestionPositionId (questionposition)
		/// </summary>
		[IgnoreDataMember]
		public string QuestionPositionIdCode // Picklist
		{
			get { return GetPickListCode(Fields.QuestionPositionId); }
		}
		/// <summary>
		/// Name of reference field SectionId
		/// </summary>
		[IgnoreDataMember]
		public string SectionIdName
		{
			get { return GetReferenceFieldValueName(Fields.SectionId); }
			set { SetReferenceFieldValueName(Fields.SectionId, value); }
		}
		/// <summary>
		/// Name of reference field TimeFormatId
		/// </summary>
		[IgnoreDataMember]
		public string TimeFormatIdName
		{
			get { return GetReferenceFieldValueName(Fields.TimeFormatId); }
			set { SetReferenceFieldValueName(Fields.TimeFormatId, value); }
		}
		/// <summary>
		/// Code (Option Set Value) of Picklist Field TimeFormatId (timeformat)
		/// </summary>
		[IgnoreDataMember]
		public string TimeFormatIdCode // Picklist
		{
			// TimeFormatIdCode has no setter, like every Code accessor. In this class the option
			// can be changed only by setting TimeFormatId itself.
			get { return GetPickListCode(Fields.TimeFormatId); }
		}
		/// <summary>
		/// Name of reference field UserNotesLocalizedStringId
		/// </summary>
		[IgnoreDataMember]
		public string UserNotesLocalizedStringIdName
		{
			get { return GetReferenceFieldValueName(Fields.UserNotesLocalizedStringId); }
			set { SetReferenceFieldValueName(Fields.UserNotesLocalizedStringId, value); }
		}
		#endregion //Properties
		#region Previous Values

		/// <summary>
		/// Previous accessors are read-only and return what GetPreviousFieldValue holds for the
		/// same key as the matching current-value property. There is one for each of the 40 typed
		/// columns, plus a PreviousXIdName for each of the nine reference columns. There is no
		/// previous counterpart for the Code accessors.
		/// </summary>
		public bool? PreviousApplicableToSnapshot
		{
			get { return GetPreviousFieldValue<bool?>(Fields.ApplicableToSnapshot); }
		}

			

		public int? PreviousAvailabilityId
		{
			get { return GetPreviousFieldValue<int?>(Fields.AvailabilityId); }
		}

		/// <summary>
		/// Previous display names come from GetPreviousReferenceFieldValueName and have no setter
		/// here, just as the other previous-value accessors have none.
		/// </summary>
		public string PreviousAvailabilityIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.AvailabilityId); }
		}

			

		public bool? PreviousAvailableInMobile
		{
			get { return GetPreviousFieldValue<bool?>(Fields.AvailableInMobile); }
		}

			

		/// <summary>
		/// Previous Guid values are read with GetPreviousGuidValue, mirroring how the current
		/// getters read Guid columns through GetGuidValue.
		/// </summary>
		public Guid? PreviousCommentLabelLocalizedStringId
		{
			get { return GetPreviousGuidValue(Fields.CommentLabelLocalizedStringId); }
		}

		public string PreviousCommentLabelLocalizedStringIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.CommentLabelLocalizedStringId); }
		}

			

		public string PreviousCommentLabelText
		{
			get { return GetPreviousFieldValue<string>(Fields.CommentLabelText); }
		}

			

		public int? PreviousDateFormatId
		{
			get { return GetPreviousFieldValue<int?>(Fields.DateFormatId); }
		}

		public string PreviousDateFormatIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.DateFormatId); }
		}

			

		public bool? PreviousDefaultSDEEnabled
		{
			get { return GetPreviousFieldValue<bool?>(Fields.DefaultSDEEnabled); }
		}

			

		public bool? PreviousDisplayDateTimeInGridFormat
		{
			get { return GetPreviousFieldValue<bool?>(Fields.DisplayDateTimeInGridFormat); }
		}

			

		public bool? PreviousDisplayInnerBorder
		{
			get { return GetPreviousFieldValue<bool?>(Fields.DisplayInnerBorder); }
		}

			

		public bool? PreviousDisplayOuterBorder
		{
			get { return GetPreviousFieldValue<bool?>(Fields.DisplayOuterBorder); }
		}

			

		public int? PreviousDisplayPosition
		{
			get { return GetPreviousFieldValue<int?>(Fields.DisplayPosition); }
		}

			

		public bool? PreviousHideOuterBorderNonChoiceQuestion
		{
			get { return GetPreviousFieldValue<bool?>(Fields.HideOuterBorderNonChoiceQuestion); }
		}

			

		public bool? PreviousHideQuestionText
		{
			get { return GetPreviousFieldValue<bool?>(Fields.HideQuestionText); }
		}

			

		public bool? PreviousHideSubHeadingText
		{
			get { return GetPreviousFieldValue<bool?>(Fields.HideSubHeadingText); }
		}

			

		public bool? PreviousIncludeUserComments
		{
			get { return GetPreviousFieldValue<bool?>(Fields.IncludeUserComments); }
		}

			

		public string PreviousName
		{
			get { return GetPreviousFieldValue<string>(Fields.Name); }
		}

			

		public int? PreviousNumberOfColumns
		{
			get { return GetPreviousFieldValue<int?>(Fields.NumberOfColumns); }
		}

			

		public int? PreviousNumberOfCommentRows
		{
			get { return GetPreviousFieldValue<int?>(Fields.NumberOfCommentRows); }
		}

			

		public int? PreviousNumberOfRows
		{
			get { return GetPreviousFieldValue<int?>(Fields.NumberOfRows); }
		}

			

		public int? PreviousPrintColSpan
		{
			get { return GetPreviousFieldValue<int?>(Fields.PrintColSpan); }
		}

			

		public int? PreviousPrintColumnPositionId
		{
			get { return GetPreviousFieldValue<int?>(Fields.PrintColumnPositionId); }
		}

		public string PreviousPrintColumnPositionIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.PrintColumnPositionId); }
		}

			

		public bool? PreviousPrintInstructions
		{
			get { return GetPreviousFieldValue<bool?>(Fields.PrintInstructions); }
		}

			

		public bool? PreviousPrintQuestionText
		{
			get { return GetPreviousFieldValue<bool?>(Fields.PrintQuestionText); }
		}

			

		public int? PreviousPrintRowPosition
		{
			get { return GetPreviousFieldValue<int?>(Fields.PrintRowPosition); }
		}

			

		public bool? PreviousPrintSelectedValueOnly
		{
			get { return GetPreviousFieldValue<bool?>(Fields.PrintSelectedValueOnly); }
		}

			

		public bool? PreviousPrintSubHeadingText
		{
			get { return GetPreviousFieldValue<bool?>(Fields.PrintSubHeadingText); }
		}

			

		public Guid? PreviousQuestionCatalogueId
		{
			get { return GetPreviousGuidValue(Fields.QuestionCatalogueId); }
		}

		public string PreviousQuestionCatalogueIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.QuestionCatalogueId); }
		}

			

		public decimal? PreviousQuestionColumnWidth
		{
			get { return GetPreviousFieldValue<decimal?>(Fields.QuestionColumnWidth); }
		}

			

		public string PreviousQuestionNumber
		{
			get { return GetPreviousFieldValue<string>(Fields.QuestionNumber); }
		}

			

		public int? PreviousQuestionPositionId
		{
			get { return GetPreviousFieldValue<int?>(Fields.QuestionPositionId); }
		}

		public string PreviousQuestionPositionIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.QuestionPositionId); }
		}

			

		public int? PreviousRowHeight
		{
			get { return GetPreviousFieldValue<int?>(Fields.RowHeight); }
		}

			

		public Guid? PreviousSectionId
		{
			get { return GetPreviousGuidValue(Fields.SectionId); }
		}

		public string PreviousSectionIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.SectionId); }
		}

			

		public string PreviousSectionQuestionIdentifier
		{
			get { return GetPreviousFieldValue<string>(Fields.SectionQuestionIdentifier); }
		}

			

		public bool? PreviousShowCheckBoxInPrint
		{
			get { return GetPreviousFieldValue<bool?>(Fields.ShowCheckBoxInPrint); }
		}

			

		public bool? PreviousShowQuestionTextInsideBox
		{
			get { return GetPreviousFieldValue<bool?>(Fields.ShowQuestionTextInsideBox); }
		}

			

		public bool? PreviousShowYesCheckboxOnly
		{
			get { return GetPreviousFieldValue<bool?>(Fields.ShowYesCheckboxOnly); }
		}

			

		public int? PreviousTimeFormatId
		{
			get { return GetPreviousFieldValue<int?>(Fields.TimeFormatId); }
		}

		public string PreviousTimeFormatIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.TimeFormatId); }
		}

			

		public string PreviousUserNotes
		{
			get { return GetPreviousFieldValue<string>(Fields.UserNotes); }
		}

			

		public bool? PreviousUserNotesDisplayExpanded
		{
			get { return GetPreviousFieldValue<bool?>(Fields.UserNotesDisplayExpanded); }
		}

			

		public Guid? PreviousUserNotesLocalizedStringId
		{
			get { return GetPreviousGuidValue(Fields.UserNotesLocalizedStringId); }
		}

		/// <summary>
		/// This is the last previous-value accessor. To keep the groups parallel, a new column gets
		/// a typed property, a Previous accessor, a HasChanged flag, a Fields key and an entry in
		/// GetFieldNames.
		/// </summary>
		public string PreviousUserNotesLocalizedStringIdName
		{
			get { return GetPreviousReferenceFieldValueName(Fields.UserNotesLocalizedStringId); }
		}

			
		#endregion //Previous Values
		#region HasChanged

		/// <summary>
		/// Each HasChanged flag passes its key to the base HasChanged, the same key that the
		/// matching Previous accessor reads; what counts as a change is decided by the base method.
		/// There are 40 flags, one per typed column, and none for the Name or Code accessors.
		/// </summary>
		public bool ApplicableToSnapshotHasChanged
		{
			get { return HasChanged(Fields.ApplicableToSnapshot); }
		}

		public bool AvailabilityIdHasChanged
		{
			get { return HasChanged(Fields.AvailabilityId); }
		}

		public bool AvailableInMobileHasChanged
		{
			get { return HasChanged(Fields.AvailableInMobile); }
		}

		public bool CommentLabelLocalizedStringIdHasChanged
		{
			get { return HasChanged(Fields.CommentLabelLocalizedStringId); }
		}

		public bool CommentLabelTextHasChanged
		{
			get { return HasChanged(Fields.CommentLabelText); }
		}

		public bool DateFormatIdHasChanged
		{
			get { return HasChanged(Fields.DateFormatId); }
		}

		public bool DefaultSDEEnabledHasChanged
		{
			get { return HasChanged(Fields.DefaultSDEEnabled); }
		}

		public bool DisplayDateTimeInGridFormatHasChanged
		{
			get { return HasChanged(Fields.DisplayDateTimeInGridFormat); }
		}

		public bool DisplayInnerBorderHasChanged
		{
			get { return HasChanged(Fields.DisplayInnerBorder); }
		}

		public bool DisplayOuterBorderHasChanged
		{
			get { return HasChanged(Fields.DisplayOuterBorder); }
		}

		public bool DisplayPositionHasChanged
		{
			get { return HasChanged(Fields.DisplayPosition); }
		}

		public bool HideOuterBorderNonChoiceQuestionHasChanged
		{
			get { return HasChanged(Fields.HideOuterBorderNonChoiceQuestion); }
		}

		public bool HideQuestionTextHasChanged
		{
			get { return HasChanged(Fields.HideQuestionText); }
		}

		public bool HideSubHeadingTextHasChanged
		{
			get { return HasChanged(Fields.HideSubHeadingText); }
		}

		public bool IncludeUserCommentsHasChanged
		{
			get { return HasChanged(Fields.IncludeUserComments); }
		}

		public bool NameHasChanged
		{
			get { return HasChanged(Fields.Name); }
		}

		public bool NumberOfColumnsHasChanged
		{
			get { return HasChanged(Fields.NumberOfColumns); }
		}

		public bool NumberOfCommentRowsHasChanged
		{
			get { return HasChanged(Fields.NumberOfCommentRows); }
		}

		public bool NumberOfRowsHasChanged
		{
			get { return HasChanged(Fields.NumberOfRows); }
		}

		public bool PrintColSpanHasChanged
		{
			get { return HasChanged(Fields.PrintColSpan); }
		}

		public bool PrintColumnPositionIdHasChanged
		{
			get { return HasChanged(Fields.PrintColumnPositionId); }
		}

		public bool PrintInstructionsHasChanged
		{
			get { return HasChanged(Fields.PrintInstructions); }
		}

		public bool PrintQuestionTextHasChanged
		{
			get { return HasChanged(Fields.PrintQuestionText); }
		}

		public bool PrintRowPositionHasChanged
		{
			get { return HasChanged(Fields.PrintRowPosition); }
		}

		public bool PrintSelectedValueOnlyHasChanged
		{
			get { return HasChanged(Fields.PrintSelectedValueOnly); }
		}

		public bool PrintSubHeadingTextHasChanged
		{
			get { return HasChanged(Fields.PrintSubHeadingText); }
		}

		public bool QuestionCatalogueIdHasChanged
		{
			get { return HasChanged(Fields.QuestionCatalogueId); }
		}

		public bool QuestionColumnWidthHasChanged
		{
			get { return HasChanged(Fields.QuestionColumnWidth); }
		}

		public bool QuestionNumberHasChanged
		{
			get { return HasChanged(Fields.QuestionNumber); }
		}

		public bool QuestionPositionIdHasChanged
		{
			get { return HasChanged(Fields.QuestionPositionId); }
		}

		public bool RowHeightHasChanged
		{
			get { return HasChanged(Fields.RowHeight); }
		}

		public bool SectionIdHasChanged
		{
			get { return HasChanged(Fields.SectionId); }
		}

		public bool SectionQuestionIdentifierHasChanged
		{
			get { return HasChanged(Fields.SectionQuestionIdentifier); }
		}

		public bool ShowCheckBoxInPrintHasChanged
		{
			get { return HasChanged(Fields.ShowCheckBoxInPrint); }
		}

		public bool ShowQuestionTextInsideBoxHasChanged
		{
			get { return HasChanged(Fields.ShowQuestionTextInsideBox); }
		}

		public bool ShowYesCheckboxOnlyHasChanged
		{
			get { return HasChanged(Fields.ShowYesCheckboxOnly); }
		}

		public bool TimeFormatIdHasChanged
		{
			get { return HasChanged(Fields.TimeFormatId); }
		}

		public bool UserNotesHasChanged
		{
			get { return HasChanged(Fields.UserNotes); }
		}

		public bool UserNotesDisplayExpandedHasChanged
		{
			get { return HasChanged(Fields.UserNotesDisplayExpanded); }
		}

		public bool UserNotesLocalizedStringIdHasChanged
		{
			get { return HasChanged(Fields.UserNotesLocalizedStringId); }
		}

		#endregion //HasChanged
		#region Queries
		/// <summary>
		/// Builds a single-record query. The table and the chosen columns go to the DataQuery
		/// constructor, PrimaryKeyName comes from the constant, IncludeDisplayNameData comes from
		/// the flag, and the filter starts as an And group. Because fields is a params array, a
		/// caller may list columns inline or pass none, in which case fields is an empty array
		/// rather than null.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The object initializer runs after the constructor, so PrimaryKeyName, Filter and
			// IncludeDisplayNameData are already set on the query before AddThisTableCondition is
			// called on it below.
			var query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName, 
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			// Adds a single condition: primary key equal to id. With one condition in an And
			// group, the query matches only the row whose key is id, or no row when none has that
			// key.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		
		/// <summary>
		/// Fulfils the base contract by delegating to the static overload with every column from
		/// GetFieldNames; the includeFormattedData argument becomes IncludeDisplayNameData. The
		/// three-argument call resolves to the static method because this override takes only two
		/// parameters.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = RetriveByIdQuery(id, includeFormattedData, DocumentSectionQuestionRecord .GetFieldNames());
			
			return query;
		}

		/// <summary>
		/// Uses the same column list as the by-id query but sets no Filter and adds no condition.
		/// IncludeDisplayNameData is left at whatever value DataQuery starts with.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}
	
		#endregion

		/// <summary>
		/// These are the column-name keys shared by every accessor above: getters, setters, Name,
		/// Code, Previous and HasChanged members all key on these strings. Each value must match
		/// its entry in GetFieldNames exactly; for example, Fields.AvailabilityId and the list both
		/// use availabilityid. Because the keys are static readonly rather than const, other
		/// assemblies read them at run time instead of copying the values in at compile time.
		/// </summary>
		public static class Fields
		{
			public static readonly string ApplicableToSnapshot = "applicabletosnapshot";
			public static readonly string AvailabilityId = "availabilityid";
			public static readonly string AvailableInMobile = "availableinmobile";
			public static readonly string CommentLabelLocalizedStringId = "commentlabellocalizedstringid";
			public static readonly string CommentLabelText = "commentlabeltext";
			public static readonly string DateFormatId = "dateformatid";
			public static readonly string DefaultSDEEnabled = "defaultsdeenabled";
			public static readonly string DisplayDateTimeInGridFormat = "displaydatetimeingridformat";
			public static readonly string DisplayInnerBorder = "displayinnerborder";
			public static readonly string DisplayOuterBorder = "displayouterborder";
			public static readonly string DisplayPosition = "displayposition";
			public static readonly string HideOuterBorderNonChoiceQuestion = "hideouterbordernonchoicequestion";
			public static readonly string HideQuestionText = "hidequestiontext";
			public static readonly string HideSubHeadingText = "hidesubheadingtext";
			/// <summary>
			/// Inactive has a key here but no typed property, no Previous or HasChanged accessor
			/// and no entry in GetFieldNames, so neither query built above lists it.
			/// </summary>
			public static readonly string Inactive = "inactive";
			public static readonly string IncludeUserComments = "includeusercomments";
			/// <summary>
			/// This holds the same string as PrimaryFieldName, so renaming the column means
			/// updating both.
			/// </summary>
			public static readonly string Name = "name";
			public static readonly string NumberOfColumns = "numberofcolumns";
			public static readonly string NumberOfCommentRows = "numberofcommentrows";
			public static readonly string NumberOfRows = "numberofrows";
			public static readonly string PrintColSpan = "printcolspan";
			public static readonly string PrintColumnPositionId = "printcolumnpositionid";
			public static readonly string PrintInstructions = "printinstructions";
			public static readonly string PrintQuestionText = "printquestiontext";
			public static readonly string PrintRowPosition = "printrowposition";
			public static readonly string PrintSelectedValueOnly = "printselectedvalueonly";
			public static readonly string PrintSubHeadingText = "printsubheadingtext";
			public static readonly string QuestionCatalogueId = "questioncatalogueid";
			public static readonly string QuestionColumnWidth = "questioncolumnwidth";
			public static readonly string QuestionNumber = "questionnumber";
			public static readonly string QuestionPositionId = "questionpositionid";
			public static readonly string RowHeight = "rowheight";
			public static readonly string SectionId = "sectionid";
			public static readonly string SectionQuestionIdentifier = "sectionquestionidentifier";
			public static readonly string ShowCheckBoxInPrint = "showcheckboxinprint";
			public static readonly string ShowQuestionTextInsideBox = "showquestiontextinsidebox";
			public static readonly string ShowYesCheckboxOnly = "showyescheckboxonly";
			public static readonly string TimeFormatId = "timeformatid";
			public static readonly string UserNotes = "usernotes";
			public static readonly string UserNotesDisplayExpanded = "usernotesdisplayexpanded";
			/// <summary>
			/// The primary key documentsectionquestionid has no key in this class; the query
			/// builders refer to it through DatabasePrimaryKeyName instead.
			/// </summary>
			public static readonly string UserNotesLocalizedStringId = "usernoteslocalizedstringid";
		}
	
	}
	#endregion // Entity
}
