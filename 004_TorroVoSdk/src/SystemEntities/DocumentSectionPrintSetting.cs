using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>Auto-generated class containing field names and methods to access the documentsectionprintsetting table.</summary>
    [DataContract]
    public class DocumentSectionPrintSettingRecord : BusinessData
    {
        /// <summary>Instantiates an empty DocumentSectionPrintSettingRecord object.</summary>
        public DocumentSectionPrintSettingRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>Table name used in the database.</summary>
        public const string DatabaseTableName = "documentsectionprintsetting";

        /// <summary>Primary key field name used in the database.</summary>
        public const string DatabasePrimaryKeyName = "documentsectionprintsettingid";

        /// <summary>Returns a string array of all field names in the table.</summary>
        /// <returns>Field names</returns>
        public static string[] GetFieldNames()
        {
            // The order is alphabetical with the primary key slotted in by name; both retrieve
            // queries select exactly these columns, so a field missing here is never loaded into
            // the cached instance even if SetValue handles it.
            return new[]
            { 
                "backgroundcolorid"
                ,"bold"
                ,"documentid"
                ,DatabasePrimaryKeyName
                ,"fontcolorid"
                ,"fontsizeid"
                ,"italic"
                ,"level"
                ,"underline"
            };
        }

        /// <summary>Automatically generated for displaying field names in UI.</summary>
        public static class Fields
        {
            /// <summary>Field name.</summary>
            public static readonly string BackgroundColorId = "backgroundcolorid";
            /// <summary>Field name.</summary>
            public static readonly string Bold = "bold";
            /// <summary>Field name.</summary>
            public static readonly string DocumentId = "documentid";
            /// <summary>Field name.</summary>
            public static readonly string FontColorId = "fontcolorid";
            /// <summary>Field name.</summary>
            public static readonly string FontSizeId = "fontsizeid";
            /// <summary>Field name.</summary>
            public static readonly string Inactive = "inactive";
            /// <summary>Field name.</summary>
            public static readonly string Italic = "italic";
            /// <summary>Field name.</summary>
            public static readonly string Level = "level";
            /// <summary>Field name.</summary>
            public static readonly string Underline = "underline";
        }


        /// <summary>Automatically generated class for accessing table column (backgroundcolorid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public int? BackgroundColorId
        {
            // Returns null when the column is unset, so callers must not assume a colour has been
            // chosen.
            get { return base.GetFieldValue<int?>("backgroundcolorid"); }
            set { this["backgroundcolorid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (bold) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? Bold
        {
            get { return base.GetFieldValue<bool?>("bold"); }
            set { this["bold"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (documentid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public Guid? DocumentId
        {
            // Reads through the Guid helper rather than GetFieldValue, so a stored value that is
            // not already typed as Guid can still be returned as one.
            get { return GetGuidValue("documentid"); }
            set { this["documentid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (fontcolorid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public int? FontColorId
        {
            get { return base.GetFieldValue<int?>("fontcolorid"); }
            set { this["fontcolorid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (fontsizeid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public int? FontSizeId
        {
            get { return base.GetFieldValue<int?>("fontsizeid"); }
            set { this["fontsizeid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (italic) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? Italic
        {
            get { return base.GetFieldValue<bool?>("italic"); }
            set { this["italic"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (level) values and entity reference names.</summary>
        [IgnoreDataMember]
        public int? Level
        {
            get { return base.GetFieldValue<int?>("level"); }
            set { this["level"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (underline) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? Underline
        {
            get { return base.GetFieldValue<bool?>("underline"); }
            set { this["underline"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (backgroundcolorid) joined table column names.</summary>
        [IgnoreDataMember]
        public string BackgroundColorIdName
        {
            // The joined name is held apart from the id, so setting the id alone does not refresh
            // this name.
            get { return GetReferenceFieldValueName("backgroundcolorid"); }
            set { SetReferenceFieldValueName("backgroundcolorid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (backgroundcolorid) joined table picklist code values.</summary>
        [IgnoreDataMember]
        public string BackgroundColorIdCode
        {
            // Read-only because the picklist code comes from the joined table and is not written
            // back through this record.
            get { return GetPickListCode("backgroundcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (documentid) joined table column names.</summary>
        [IgnoreDataMember]
        public string DocumentIdName
        {
            get { return GetReferenceFieldValueName("documentid"); }
            set { SetReferenceFieldValueName("documentid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (fontcolorid) joined table column names.</summary>
        [IgnoreDataMember]
        public string FontColorIdName
        {
            get { return GetReferenceFieldValueName("fontcolorid"); }
            set { SetReferenceFieldValueName("fontcolorid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (fontcolorid) joined table picklist code values.</summary>
        [IgnoreDataMember]
        public string FontColorIdCode
        {
            get { return GetPickListCode("fontcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fontsizeid) joined table column names.</summary>
        [IgnoreDataMember]
        public string FontSizeIdName
        {
            get { return GetReferenceFieldValueName("fontsizeid"); }
            set { SetReferenceFieldValueName("fontsizeid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (fontsizeid) joined table picklist code values.</summary>
        [IgnoreDataMember]
        public string FontSizeIdCode
        {
            get { return GetPickListCode("fontsizeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (backgroundcolorid) original values.</summary>
        public int? PreviousBackgroundColorId
        {
            // Gives the value as originally loaded, which lets change logic compare it with
            // BackgroundColorId; it stays as loaded even after the setter runs.
            get { return base.GetPreviousFieldValue<int?>("backgroundcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (backgroundcolorid) original values.</summary>
        public string PreviousBackgroundColorIdName
        {
            get { return GetPreviousReferenceFieldValueName("backgroundcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (bold) original values.</summary>
        public bool? PreviousBold
        {
            get { return base.GetPreviousFieldValue<bool?>("bold"); }
        }

        /// <summary>Automatically generated class for accessing table column (documentid) original values.</summary>
        public Guid? PreviousDocumentId
        {
            get { return GetPreviousGuidValue("documentid"); }
        }

        /// <summary>Automatically generated class for accessing table column (documentid) original values.</summary>
        public string PreviousDocumentIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fontcolorid) original values.</summary>
        public int? PreviousFontColorId
        {
            get { return base.GetPreviousFieldValue<int?>("fontcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fontcolorid) original values.</summary>
        public string PreviousFontColorIdName
        {
            get { return GetPreviousReferenceFieldValueName("fontcolorid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fontsizeid) original values.</summary>
        public int? PreviousFontSizeId
        {
            get { return base.GetPreviousFieldValue<int?>("fontsizeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fontsizeid) original values.</summary>
        public string PreviousFontSizeIdName
        {
            get { return GetPreviousReferenceFieldValueName("fontsizeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (italic) original values.</summary>
        public bool? PreviousItalic
        {
            get { return base.GetPreviousFieldValue<bool?>("italic"); }
        }

        /// <summary>Automatically generated class for accessing table column (level) original values.</summary>
        public int? PreviousLevel
        {
            get { return base.GetPreviousFieldValue<int?>("level"); }
        }

        /// <summary>Automatically generated class for accessing table column (underline) original values.</summary>
        public bool? PreviousUnderline
        {
            get { return base.GetPreviousFieldValue<bool?>("underline"); }
        }

        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool BackgroundColorIdHasChanged { get { return HasChanged("backgroundcolorid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool BoldHasChanged { get { return HasChanged("bold"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool DocumentIdHasChanged { get { return HasChanged("documentid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool FontColorIdHasChanged { get { return HasChanged("fontcolorid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool FontSizeIdHasChanged { get { return HasChanged("fontsizeid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool ItalicHasChanged { get { return HasChanged("italic"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool LevelHasChanged { get { return HasChanged("level"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool UnderlineHasChanged { get { return HasChanged("underline"); } }
    }

    /// <summary>
    /// Cached, serializable copy of a section's heading style; it holds plain values rather than
    /// tracked fields, so it has no change tracking.
    /// </summary>
    [DataContract, Serializable]
    public class DocumentSectionPrintSetting : CachedInstance, ICacheData
    {
        public DocumentSectionPrintSetting() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>Table name used in the database.</summary>
        public const string DatabaseTableName = "documentsectionprintsetting";

        /// <summary>Primary key field name used in the database.</summary>
        public const string DatabasePrimaryKeyName = "documentsectionprintsettingid";

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<int> BackgroundColorId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> Bold { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<System.Guid> DocumentId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<int> FontColorId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<int> FontSizeId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> Italic { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<int> Level { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> Underline { get; set; }

        /// <summary>
        /// Selects every column listed in GetFieldNames and filters on the primary key only, so at
        /// most one row is expected back.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentSectionPrintSettingRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentSectionPrintSettingRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// A null value returns early, so a column that is null in the database leaves the property
        /// at its previous value rather than clearing it.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) { return; }
            // Field names are lowered before matching, so "Bold" and "bold" reach the same case;
            // unknown names are ignored silently.
            switch (field.ToLower())
            {
                // A direct cast that needs the boxed value to be an int; a long or short from the
                // data layer would throw InvalidCastException here.
                case "backgroundcolorid": this.BackgroundColorId = (System.Nullable<int>)value; break;
                case "bold": this.Bold = (System.Nullable<bool>)value; break;
                case "documentid": this.DocumentId = ToGuid(value); break;
                case "fontcolorid": this.FontColorId = (System.Nullable<int>)value; break;
                case "fontsizeid": this.FontSizeId = (System.Nullable<int>)value; break;
                case "italic": this.Italic = (System.Nullable<bool>)value; break;
                case "level": this.Level = (System.Nullable<int>)value; break;
                case "underline": this.Underline = (System.Nullable<bool>)value; break;
                // The constant works as a case label because it is a compile-time const string in
                // lower case, which matches the lowered field name.
                case DatabasePrimaryKeyName:
                    // DataId and Id are kept equal; .Value throws if ToGuid yields null for a
                    // non-null value.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies every column into a new tracked record, nulls included, so the record sees all of
        /// them as set.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DocumentSectionPrintSettingRecord {
                ["backgroundcolorid"] = this.BackgroundColorId,
                ["bold"] = this.Bold,
                ["documentid"] = this.DocumentId,
                ["fontcolorid"] = this.FontColorId,
                ["fontsizeid"] = this.FontSizeId,
                ["italic"] = this.Italic,
                ["level"] = this.Level,
                ["underline"] = this.Underline,
            };

            // An empty DataId marks a row not yet saved, so the key is left off and the record
            // stays without one.
            if (this.DataId != Guid.Empty) { businessData[DatabasePrimaryKeyName] = this.DataId; }

            // The "as" cast yields null when T is not DocumentSectionPrintSettingRecord or a base
            // of it.
            return businessData as T;
        }
        /// <summary>
        /// These names and codes are not in SetValue or ToBusinessData, so they are only filled by
        /// code that sets them directly.
        /// </summary>
        [DataMember] public string BackgroundColorName { get; set; }
        [DataMember] public string BackgroundColorCode { get; set; }
        [DataMember] public string FontColorName { get; set; }
        [DataMember] public string FontColorCode { get; set; }
        public PrintFormat HeadingPrintFormat
        {
            // Missing values fall back: colours to 0, bold, italic and underline to false, font
            // size to 14. For example a row with only Bold = true gives FontSize 14 and
            // BackGroundColor 0. Level is not copied into the format.
            get { return new PrintFormat() { BackGroundColor = this.BackgroundColorId.GetValueOrDefault(), BackGroundColorName = this.BackgroundColorName, BackGroundColorCode = this.BackgroundColorCode, Bold = this.Bold.GetValueOrDefault(false), FontColor = this.FontColorId.GetValueOrDefault(), FontColorName = this.FontColorName, FontColorCode = this.FontColorCode, FontSize = this.FontSizeId.GetValueOrDefault(14), Italic = this.Italic.GetValueOrDefault(false), Underline = this.Underline.GetValueOrDefault(false) }; }
        }
        #region ICacheData members
        /// <summary>
        /// The cache name is the key as text, and StoreByName is false, so this value does not
        /// serve as a lookup key.
        /// </summary>
        public string Name { get { return DataId.ToString(); } }
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return false; } }
        /// <summary>
        /// Reading this throws InvalidOperationException when DocumentId is null.
        /// </summary>
        public Guid CacheGroupId1 { get { return this.DocumentId.Value; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2 { get { return Guid.Empty; } }
        /// <summary>
        /// Empty field names go with the StoreBy flags being false, so grouping by field does not
        /// apply.
        /// </summary>
        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        public string CacheNameField { get { return ""; } }
        #endregion ICacheData members
    }
}
