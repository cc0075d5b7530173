using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>Auto-generated class containing field names and methods to access the documentsectionprinttemplate table.</summary>
    [DataContract]
    public class DocumentSectionPrintTemplateRecord : BusinessData
    {
        /// <summary>Instantiates an empty DocumentSectionPrintTemplateRecord object.</summary>
        public DocumentSectionPrintTemplateRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>Table name used in the database.</summary>
        public const string DatabaseTableName = "documentsectionprinttemplate";

        /// <summary>Primary key field name used in the database.</summary>
        public const string DatabasePrimaryKeyName = "documentsectionprinttemplateid";

        /// <summary>Field name used as primary field.</summary>
        public const string PrimaryFieldName = "name";

        /// <summary>Returns a string array of all field names in the table.</summary>
        /// <returns>Field names</returns>
        public static string[] GetFieldNames()
        {
            // The order is alphabetical, with the key and PrimaryFieldName placed by name; both
            // retrieve queries load only these columns.
            return new[]
            { 
                "allowblankoutput"
                ,"documentsectionid"
                ,DatabasePrimaryKeyName
                ,"fileid"
                ,"languageid"
                ,PrimaryFieldName
                ,"printfiletypeid"
                ,"protectdocument"
                ,"skipunansweredquestions"
            };
        }

        /// <summary>Automatically generated for displaying field names in UI.</summary>
        public static class Fields
        {
            /// <summary>Field name.</summary>
            public static readonly string AllowBlankOutput = "allowblankoutput";
            /// <summary>Field name.</summary>
            public static readonly string DocumentSectionId = "documentsectionid";
            /// <summary>Field name.</summary>
            public static readonly string FileId = "fileid";
            /// <summary>Field name.</summary>
            public static readonly string Inactive = "inactive";
            /// <summary>Field name.</summary>
            public static readonly string LanguageId = "languageid";
            /// <summary>Field name.</summary>
            public static readonly string Name = "name";
            /// <summary>Field name.</summary>
            public static readonly string PrintFileTypeId = "printfiletypeid";
            /// <summary>Field name.</summary>
            public static readonly string ProtectDocument = "protectdocument";
            /// <summary>Field name.</summary>
            public static readonly string SkipUnansweredQuestions = "skipunansweredquestions";
        }


        /// <summary>Automatically generated class for accessing table column (allowblankoutput) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? AllowBlankOutput
        {
            // Null means the flag was never set on this record; Template treats it as false.
            get { return base.GetFieldValue<bool?>("allowblankoutput"); }
            set { this["allowblankoutput"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (documentsectionid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public Guid? DocumentSectionId
        {
            get { return GetGuidValue("documentsectionid"); }
            set { this["documentsectionid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (fileid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public Guid? FileId
        {
            get { return GetGuidValue("fileid"); }
            set { this["fileid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (languageid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public Guid? LanguageId
        {
            get { return GetGuidValue("languageid"); }
            set { this["languageid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (name) values and entity reference names.</summary>
        [IgnoreDataMember]
        public string Name
        {
            // Name is the primary field given by PrimaryFieldName and is also used as
            // TemplateName.
            get { return base.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (printfiletypeid) values and entity reference names.</summary>
        [IgnoreDataMember]
        public int? PrintFileTypeId
        {
            get { return base.GetFieldValue<int?>("printfiletypeid"); }
            set { this["printfiletypeid"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (protectdocument) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? ProtectDocument
        {
            get { return base.GetFieldValue<bool?>("protectdocument"); }
            set { this["protectdocument"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (skipunansweredquestions) values and entity reference names.</summary>
        [IgnoreDataMember]
        public bool? SkipUnansweredQuestions
        {
            get { return base.GetFieldValue<bool?>("skipunansweredquestions"); }
            set { this["skipunansweredquestions"] = value; }
        }

        /// <summary>Automatically generated class for accessing table column (documentsectionid) joined table column names.</summary>
        [IgnoreDataMember]
        public string DocumentSectionIdName
        {
            get { return GetReferenceFieldValueName("documentsectionid"); }
            set { SetReferenceFieldValueName("documentsectionid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (languageid) joined table column names.</summary>
        [IgnoreDataMember]
        public string LanguageIdName
        {
            get { return GetReferenceFieldValueName("languageid"); }
            set { SetReferenceFieldValueName("languageid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (printfiletypeid) joined table column names.</summary>
        [IgnoreDataMember]
        public string PrintFileTypeIdName
        {
            // Holds the joined display name of the print file type, which is kept apart from the
            // int id.
            get { return GetReferenceFieldValueName("printfiletypeid"); }
            set { SetReferenceFieldValueName("printfiletypeid", value); }
        }

        /// <summary>Automatically generated class for accessing table column (printfiletypeid) joined table picklist code values.</summary>
        [IgnoreDataMember]
        public string PrintFileTypeIdCode
        {
            // Read-only picklist code from the joined table; it is not written back.
            get { return GetPickListCode("printfiletypeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (allowblankoutput) original values.</summary>
        public bool? PreviousAllowBlankOutput
        {
            // Gives the value as first loaded, for comparison with the current AllowBlankOutput.
            get { return base.GetPreviousFieldValue<bool?>("allowblankoutput"); }
        }

        /// <summary>Automatically generated class for accessing table column (documentsectionid) original values.</summary>
        public Guid? PreviousDocumentSectionId
        {
            get { return GetPreviousGuidValue("documentsectionid"); }
        }

        /// <summary>Automatically generated class for accessing table column (documentsectionid) original values.</summary>
        public string PreviousDocumentSectionIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentsectionid"); }
        }

        /// <summary>Automatically generated class for accessing table column (fileid) original values.</summary>
        public Guid? PreviousFileId
        {
            get { return GetPreviousGuidValue("fileid"); }
        }

        /// <summary>Automatically generated class for accessing table column (languageid) original values.</summary>
        public Guid? PreviousLanguageId
        {
            get { return GetPreviousGuidValue("languageid"); }
        }

        /// <summary>Automatically generated class for accessing table column (languageid) original values.</summary>
        public string PreviousLanguageIdName
        {
            get { return GetPreviousReferenceFieldValueName("languageid"); }
        }

        /// <summary>Automatically generated class for accessing table column (name) original values.</summary>
        public string PreviousName
        {
            get { return base.GetPreviousFieldValue<string>("name"); }
        }

        /// <summary>Automatically generated class for accessing table column (printfiletypeid) original values.</summary>
        public int? PreviousPrintFileTypeId
        {
            get { return base.GetPreviousFieldValue<int?>("printfiletypeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (printfiletypeid) original values.</summary>
        public string PreviousPrintFileTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("printfiletypeid"); }
        }

        /// <summary>Automatically generated class for accessing table column (protectdocument) original values.</summary>
        public bool? PreviousProtectDocument
        {
            get { return base.GetPreviousFieldValue<bool?>("protectdocument"); }
        }

        /// <summary>Automatically generated class for accessing table column (skipunansweredquestions) original values.</summary>
        public bool? PreviousSkipUnansweredQuestions
        {
            get { return base.GetPreviousFieldValue<bool?>("skipunansweredquestions"); }
        }

        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool AllowBlankOutputHasChanged { get { return HasChanged("allowblankoutput"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool DocumentSectionIdHasChanged { get { return HasChanged("documentsectionid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool FileIdHasChanged { get { return HasChanged("fileid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool LanguageIdHasChanged { get { return HasChanged("languageid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool NameHasChanged { get { return HasChanged("name"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool PrintFileTypeIdHasChanged { get { return HasChanged("printfiletypeid"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool ProtectDocumentHasChanged { get { return HasChanged("protectdocument"); } }
        /// <summary>Returns true if the value of the field has changed, otherwise false.</summary>
        public bool SkipUnansweredQuestionsHasChanged { get { return HasChanged("skipunansweredquestions"); } }
    }

    /// <summary>
    /// Cached, serializable copy of a section's print template; unlike the setting class it does
    /// not implement ICacheData.
    /// </summary>
    [DataContract, Serializable]
    public class DocumentSectionPrintTemplate : CachedInstance
    {
        public DocumentSectionPrintTemplate() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>Table name used in the database.</summary>
        public const string DatabaseTableName = "documentsectionprinttemplate";

        /// <summary>Primary key field name used in the database.</summary>
        public const string DatabasePrimaryKeyName = "documentsectionprinttemplateid";

        /// <summary>Field name used as primary field.</summary>
        public const string PrimaryFieldName = "name";

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> AllowBlankOutput { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<System.Guid> DocumentSectionId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<System.Guid> FileId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<System.Guid> LanguageId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<int> PrintFileTypeId { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> ProtectDocument { get; set; }

        /// <summary>Auto-generated from system database schema.</summary>
        [DataMember]
        public System.Nullable<bool> SkipUnansweredQuestions { get; set; }

        /// <summary>
        /// Loads one row by primary key with every column from GetFieldNames.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentSectionPrintTemplateRecord.GetFieldNames()) {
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
            var query = new DataQuery(DatabaseTableName, DocumentSectionPrintTemplateRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Null values return early, so a null column keeps the property's previous value.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) { return; }
            switch (field.ToLower())
            {
                // The cast needs a boxed bool; any other boxed type throws InvalidCastException.
                case "allowblankoutput": this.AllowBlankOutput = (System.Nullable<bool>)value; break;
                case "documentsectionid": this.DocumentSectionId = ToGuid(value); break;
                case "fileid": this.FileId = ToGuid(value); break;
                case "languageid": this.LanguageId = ToGuid(value); break;
                // Name is cast straight to string, so a non-string value throws here.
                case "name": this.Name = (string)value; break;
                case "printfiletypeid": this.PrintFileTypeId = (System.Nullable<int>)value; break;
                case "protectdocument": this.ProtectDocument = (System.Nullable<bool>)value; break;
                case "skipunansweredquestions": this.SkipUnansweredQuestions = (System.Nullable<bool>)value; break;
                // Sets DataId and keeps Id equal to it; .Value throws if ToGuid returns null.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// All columns are written, nulls included, so the new record treats each one as set.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DocumentSectionPrintTemplateRecord {
                ["allowblankoutput"] = this.AllowBlankOutput,
                ["documentsectionid"] = this.DocumentSectionId,
                ["fileid"] = this.FileId,
                ["languageid"] = this.LanguageId,
                ["name"] = this.Name,
                ["printfiletypeid"] = this.PrintFileTypeId,
                ["protectdocument"] = this.ProtectDocument,
                ["skipunansweredquestions"] = this.SkipUnansweredQuestions,
            };

            // The key is only set for a saved row; an empty DataId leaves the record without one.
            if (this.DataId != Guid.Empty) { businessData[DatabasePrimaryKeyName] = this.DataId; }

            // Returns null when T is not DocumentSectionPrintTemplateRecord or a base of it.
            return businessData as T;
        }
        /// <summary>
        /// Missing flags become false, and a null PrintFileTypeId becomes PrintFileType value 0;
        /// FileId and LanguageId stay nullable. AllowBlankOutput is not copied.
        /// </summary>
        public PrintTemplate Template
        { get { return new PrintTemplate() { Id = this.DataId, TemplateName = this.Name, FileId = this.FileId, LanguageId = this.LanguageId, ProtectDocument = this.ProtectDocument.GetValueOrDefault(), PrintFileType = (PrintFileType)this.PrintFileTypeId.GetValueOrDefault(0), SkipUnansweredQuestions = this.SkipUnansweredQuestions.GetValueOrDefault() }; }
        }
    }
}
