/*
 * Typed wrapper over a protective marking scheme row stored in the BusinessData base. Each
 * property gets and sets one column through the base under a lowercase key from Fields. For the
 * five int id columns it also exposes a reference display name and a pick-list code. Every data
 * column also gets a previous value and a changed flag. GetFieldNames gives the column list that
 * ProtectiveMarkingScheme uses for both of its queries.
 */
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class ProtectiveMarkingSchemeRecord: BusinessData
	{
		public const string DatabaseTableName = "protectivemarkingscheme"; 
		public const string DatabasePrimaryKeyName = "protectivemarkingschemeid";
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// Returns sixteen names: the twelve data columns, the primary key, and ownerid,
		/// owningbusinessunitid and validforexport. Those last three have no typed property or
		/// Fields entry in this class.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[] { Fields.Bold, Fields.DisplayText, Fields.FontColourId, Fields.FontSizeId, Fields.FontStyleId, Fields.IncludeSecurityHeader, Fields.Italic, Fields.Name, "ownerid", "owningbusinessunitid", Fields.PMSText, DatabasePrimaryKeyName, Fields.TextAlignmentId, Fields.TextLocationId, Fields.Underline, "validforexport" };
		}

		public ProtectiveMarkingSchemeRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Fields

        /// <summary>
        /// Property names match the columns of ProtectiveMarkingScheme one for one. That class's
        /// ToBusinessData writes the same keys through the indexer, so values set on the cached
        /// object appear here.
        /// </summary>
        [IgnoreDataMember]
        public bool? Bold {
			get { return GetFieldValue<bool?>(Fields.Bold); }
			set { this[Fields.Bold] = value; }
		}
 
        [IgnoreDataMember]
        public bool? DisplayText {
			get { return GetFieldValue<bool?>(Fields.DisplayText); }
			set { this[Fields.DisplayText] = value; }
		}
 
        /// <summary>
        /// Holds the numeric id of a referenced value. Its text is in FontColourIdName and its code
        /// in FontColourIdCode, both looked up by the same key.
        /// </summary>
        [IgnoreDataMember]
        public int? FontColourId {
			get { return GetFieldValue<int?>(Fields.FontColourId); }
			set { this[Fields.FontColourId] = value; }
		}
 
        /// <summary>
        /// ProtectiveMarkingScheme.Format passes this id straight through as the font size, so a
        /// null here becomes 8 there.
        /// </summary>
        [IgnoreDataMember]
        public int? FontSizeId {
			get { return GetFieldValue<int?>(Fields.FontSizeId); }
			set { this[Fields.FontSizeId] = value; }
		}
 
        [IgnoreDataMember]
        public int? FontStyleId {
			get { return GetFieldValue<int?>(Fields.FontStyleId); }
			set { this[Fields.FontStyleId] = value; }
		}
 
        [IgnoreDataMember]
        public bool? IncludeSecurityHeader {
			get { return GetFieldValue<bool?>(Fields.IncludeSecurityHeader); }
			set { this[Fields.IncludeSecurityHeader] = value; }
		}
 
        [IgnoreDataMember]
        public bool? Italic {
			get { return GetFieldValue<bool?>(Fields.Italic); }
			set { this[Fields.Italic] = value; }
		}
 
        [IgnoreDataMember]
        public string Name {
			get { return GetFieldValue<string>(Fields.Name); }
			set { this[Fields.Name] = value; }
		}
 
        [IgnoreDataMember]
        public string PMSText {
			get { return GetFieldValue<string>(Fields.PMSText); }
			set { this[Fields.PMSText] = value; }
		}
 
        /// <summary>
        /// ProtectiveMarkingScheme.Format casts this int to the Alignment enum, using 1 when it is
        /// null.
        /// </summary>
        [IgnoreDataMember]
        public int? TextAlignmentId {
			get { return GetFieldValue<int?>(Fields.TextAlignmentId); }
			set { this[Fields.TextAlignmentId] = value; }
		}
 
        [IgnoreDataMember]
        public int? TextLocationId {
			// ProtectiveMarkingScheme.Location casts this int to PrintLocation, using 0 when it is
			// null.
			get { return GetFieldValue<int?>(Fields.TextLocationId); }
			set { this[Fields.TextLocationId] = value; }
		}
 
        [IgnoreDataMember]
        public bool? Underline {
			get { return GetFieldValue<bool?>(Fields.Underline); }
			set { this[Fields.Underline] = value; }
		}
		
        /// <summary>
        /// Holds no column of its own; the display name is kept by the base against the
        /// fontcolourid key.
        /// </summary>
        [IgnoreDataMember]
		public string FontColourIdName {
			get { return GetReferenceFieldValueName(Fields.FontColourId); }
			set { SetReferenceFieldValueName(Fields.FontColourId, value); }
		}

        /// <summary>
        /// Read-only; the code comes from the base by the fontcolourid key. The same Name and Code
        /// pair repeats for size, style, alignment and location. ProtectiveMarkingScheme keeps a
        /// separate FontColourCode string, which nothing in these files fills from here.
        /// </summary>
        [IgnoreDataMember]
		public string FontColourIdCode {
			get { return GetPickListCode(Fields.FontColourId); }
		}

        [IgnoreDataMember]
		public string FontSizeIdName {
			get { return GetReferenceFieldValueName(Fields.FontSizeId); }
			set { SetReferenceFieldValueName(Fields.FontSizeId, value); }
		}

        [IgnoreDataMember]
		public string FontSizeIdCode {
			get { return GetPickListCode(Fields.FontSizeId); }
		}

        [IgnoreDataMember]
		public string FontStyleIdName {
			get { return GetReferenceFieldValueName(Fields.FontStyleId); }
			set { SetReferenceFieldValueName(Fields.FontStyleId, value); }
		}

        [IgnoreDataMember]
		public string FontStyleIdCode {
			get { return GetPickListCode(Fields.FontStyleId); }
		}

        [IgnoreDataMember]
		public string TextAlignmentIdName {
			get { return GetReferenceFieldValueName(Fields.TextAlignmentId); }
			set { SetReferenceFieldValueName(Fields.TextAlignmentId, value); }
		}

        [IgnoreDataMember]
		public string TextAlignmentIdCode {
			get { return GetPickListCode(Fields.TextAlignmentId); }
		}

        [IgnoreDataMember]
		public string TextLocationIdName {
			get { return GetReferenceFieldValueName(Fields.TextLocationId); }
			set { SetReferenceFieldValueName(Fields.TextLocationId, value); }
		}

        [IgnoreDataMember]
		public string TextLocationIdCode {
			get { return GetPickListCode(Fields.TextLocationId); }
		}
		/// <summary>
		/// The Previous values are read-only and are fetched from the base by the same key as the
		/// current property. The id columns also get a previous display name.
		/// </summary>
		public bool? PreviousBold {
			get { return GetPreviousFieldValue<bool?>(Fields.Bold); }
		}

		public bool? PreviousDisplayText {
			get { return GetPreviousFieldValue<bool?>(Fields.DisplayText); }
		}

		public int? PreviousFontColourId {
			get { return GetPreviousFieldValue<int?>(Fields.FontColourId); }
		}
		public string PreviousFontColourIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.FontColourId); }
		}

		public int? PreviousFontSizeId {
			get { return GetPreviousFieldValue<int?>(Fields.FontSizeId); }
		}
		public string PreviousFontSizeIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.FontSizeId); }
		}

		public int? PreviousFontStyleId {
			get { return GetPreviousFieldValue<int?>(Fields.FontStyleId); }
		}
		public string PreviousFontStyleIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.FontStyleId); }
		}

		public bool? PreviousIncludeSecurityHeader {
			get { return GetPreviousFieldValue<bool?>(Fields.IncludeSecurityHeader); }
		}

		public bool? PreviousItalic {
			get { return GetPreviousFieldValue<bool?>(Fields.Italic); }
		}

		public string PreviousName {
			get { return GetPreviousFieldValue<string>(Fields.Name); }
		}

		public string PreviousPMSText {
			get { return GetPreviousFieldValue<string>(Fields.PMSText); }
		}

		public int? PreviousTextAlignmentId {
			get { return GetPreviousFieldValue<int?>(Fields.TextAlignmentId); }
		}
		public string PreviousTextAlignmentIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.TextAlignmentId); }
		}

		public int? PreviousTextLocationId {
			get { return GetPreviousFieldValue<int?>(Fields.TextLocationId); }
		}
		public string PreviousTextLocationIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.TextLocationId); }
		}

		public bool? PreviousUnderline {
			get { return GetPreviousFieldValue<bool?>(Fields.Underline); }
		}
		#endregion

		#region Change Tracking
		/// <summary>
		/// Each flag hands its column key to HasChanged. The current property, the previous value
		/// and this flag share that one key, so a rename in Fields carries all three together.
		/// </summary>
		public bool BoldHasChanged {
			get { return HasChanged(Fields.Bold); }
		}

		public bool DisplayTextHasChanged {
			get { return HasChanged(Fields.DisplayText); }
		}

		public bool FontColourIdHasChanged {
			get { return HasChanged(Fields.FontColourId); }
		}

		public bool FontSizeIdHasChanged {
			get { return HasChanged(Fields.FontSizeId); }
		}

		public bool FontStyleIdHasChanged {
			get { return HasChanged(Fields.FontStyleId); }
		}

		public bool IncludeSecurityHeaderHasChanged {
			get { return HasChanged(Fields.IncludeSecurityHeader); }
		}

		public bool ItalicHasChanged {
			get { return HasChanged(Fields.Italic); }
		}

		public bool NameHasChanged {
			get { return HasChanged(Fields.Name); }
		}

		public bool PMSTextHasChanged {
			get { return HasChanged(Fields.PMSText); }
		}

		public bool TextAlignmentIdHasChanged {
			get { return HasChanged(Fields.TextAlignmentId); }
		}

		public bool TextLocationIdHasChanged {
			get { return HasChanged(Fields.TextLocationId); }
		}

		public bool UnderlineHasChanged {
			get { return HasChanged(Fields.Underline); }
		}
		#endregion

		/// <summary>
		/// These are static readonly strings, not const, so switch statements cannot use them as
		/// case labels. ProtectiveMarkingScheme.SetValue therefore repeats them as literals, and
		/// the two must be changed together. Inactive is listed for the query filter but has no
		/// property.
		/// </summary>
		public static class Fields
		{
			public static readonly string Bold = "bold";
			public static readonly string DisplayText = "displaytext";
			public static readonly string FontColourId = "fontcolourid";
			public static readonly string FontSizeId = "fontsizeid";
			public static readonly string FontStyleId = "fontstyleid";
			public static readonly string Inactive = "inactive";
			public static readonly string IncludeSecurityHeader = "includesecurityheader";
			public static readonly string Italic = "italic";
			public static readonly string Name = "name";
			public static readonly string PMSText = "pmstext";
			public static readonly string TextAlignmentId = "textalignmentid";
			public static readonly string TextLocationId = "textlocationid";
			public static readonly string Underline = "underline";
		}
	}
}
