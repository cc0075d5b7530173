using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{

    /// <summary>
    /// Data-extract field record kept in a field dictionary through BusinessData, with typed
    /// accessors, previous values and change flags for each column.
    /// </summary>
    [DataContract]
    public class DataExtractField
        : BusinessData
    {
        #region Constants

        /// <summary>
        /// Returns the name of the associated table on the database
        /// </summary>
        public const string DatabaseTableName = "dataextractfield";

        /// <summary>
        /// Returns the name of the primary key field on the associated table on the database
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataextractfieldid";

        /// <summary>
        /// Returns the name of the primary field on the intersection to be used for locating an exisiting record
        /// </summary>
        public const string PrimaryFieldName = "name";

        #endregion
        /// <summary>
        /// Held on the object itself, not in the field dictionary, so it is not covered by
        /// GetFieldNames or change tracking.
        /// </summary>
        public DataExtractSpecialField DataExtractSpecialField { get; set; }

        #region Static Methods

        /// <summary>
        /// Returns an array of all the field names on this entity
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Lists every column, including audit and owner columns that have no typed property
            // here. The names must match the keys used by the properties below.
            return new string[]
            {
                "businessobjectfieldid",
                "businessobjectrelationshipid",
                "concatenate",
                "concatenatewherenull",
                "createdby",
                "createdon",
                "dataextractfieldformatid",
                "dataextractfieldid",
                "dataextractfieldtypeid",
                "dataextractspecialfieldid",
                "extractasname",
                "fieldsourceid",
                "formatoption1",
                "formatoption2",
                "headertext",
                "inactive",
                "maximumlength",
                "modifiedby",
                "modifiedon",
                "name",
                "ownerid",
                "owningbusinessunitid",
                "positionnumber",
                "statutorydatareturngroupid",
                "statutorydatareturnid",
                "text",
                "validforexport",
            };
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new empty instance of the this class
        /// </summary>
        public DataExtractField()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the associated Businessobjectfieldid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            // Every getter and setter goes through the shared field dictionary keyed by column
            // name, so a property and its Fields entry must use the same string.
            get { return this.GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Businessobjectrelationshipid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectRelationshipId
        {
            get { return this.GetGuidValue("businessobjectrelationshipid"); }
            set { this["businessobjectrelationshipid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Concatenate field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Concatenate
        {
            get { return this.GetFieldValue<Boolean?>("concatenate"); }
            set { this["concatenate"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Concatenatewherenull field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Boolean? ConcatenateWhereNull
        {
            get { return this.GetFieldValue<Boolean?>("concatenatewherenull"); }
            set { this["concatenatewherenull"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Dataextractfieldformatid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Int32? DataExtractFieldFormatId
        {
            get { return this.GetFieldValue<Int32?>("dataextractfieldformatid"); }
            set { this["dataextractfieldformatid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Dataextractfieldtypeid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Int32? DataExtractFieldTypeId
        {
            get { return this.GetFieldValue<Int32?>("dataextractfieldtypeid"); }
            set { this["dataextractfieldtypeid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Dataextractspecialfieldid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Guid? DataExtractSpecialFieldId
        {
            get { return this.GetGuidValue("dataextractspecialfieldid"); }
            set { this["dataextractspecialfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Extractasname field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Boolean? ExtractAsName
        {
            get { return this.GetFieldValue<Boolean?>("extractasname"); }
            set { this["extractasname"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Fieldsourceid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Int32? FieldSourceId
        {
            get { return this.GetFieldValue<Int32?>("fieldsourceid"); }
            set { this["fieldsourceid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Formatoption1 field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public String FormatOption1
        {
            get { return this.GetFieldValue<String>("formatoption1"); }
            set { this["formatoption1"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Formatoption2 field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public String FormatOption2
        {
            get { return this.GetFieldValue<String>("formatoption2"); }
            set { this["formatoption2"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Headertext field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public String HeaderText
        {
            get { return this.GetFieldValue<String>("headertext"); }
            set { this["headertext"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Inactive field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return this.GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Maximumlength field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Int32? MaximumLength
        {
            get { return this.GetFieldValue<Int32?>("maximumlength"); }
            set { this["maximumlength"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Name field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public String Name
        {
            get { return this.GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Positionnumber field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Int32? PositionNumber
        {
            get { return this.GetFieldValue<Int32?>("positionnumber"); }
            set { this["positionnumber"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Statutorydatareturngroupid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Guid? StatutoryDataReturnGroupId
        {
            get { return this.GetGuidValue("statutorydatareturngroupid"); }
            set { this["statutorydatareturngroupid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Statutorydatareturnid field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public Guid? StatutoryDataReturnId
        {
            get { return this.GetGuidValue("statutorydatareturnid"); }
            set { this["statutorydatareturnid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the associated Text field for this record in the database
        /// </summary>
        [IgnoreDataMember]
        public String Text
        {
            get { return this.GetFieldValue<String>("text"); }
            set { this["text"] = value; }
        }
        #endregion
        #region Reference Fields

        /// <summary>
        /// Gets or sets the name in the reference Businessobjectfield for this record {Businessobjectfield}
        /// </summary>
        [IgnoreDataMember]
        public String BusinessObjectFieldIdName
        {
            // Sets or reads the display name linked to the reference column, not the column's own
            // value.
            get { return GetReferenceFieldValueName("businessobjectfieldid"); }
            set { SetReferenceFieldValueName("businessobjectfieldid", value); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Businessobjectrelationship for this record {Businessobjectrelationship}
        /// </summary>
        [IgnoreDataMember]
        public String BusinessObjectRelationshipIdName
        {
            get { return GetReferenceFieldValueName("businessobjectrelationshipid"); }
            set { SetReferenceFieldValueName("businessobjectrelationshipid", value); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Dataextractfieldformat for this record {Dataextractfieldformat}
        /// </summary>
        [IgnoreDataMember]
        public String DataExtractFieldFormatIdName
        {
            get { return GetReferenceFieldValueName("dataextractfieldformatid"); }
            set { SetReferenceFieldValueName("dataextractfieldformatid", value); }
        }

        /// <summary>
        /// Gets the code for associated picklist option item of the Dataextractfieldformat field for this record
        /// </summary>
        [IgnoreDataMember]
        public String DataExtractFieldFormatIdCode
        {
            // Picklist code for the integer option id stored in dataextractfieldformatid.
            get { return GetPickListCode("dataextractfieldformatid"); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Dataextractfieldtype for this record {Dataextractfieldtype}
        /// </summary>
        [IgnoreDataMember]
        public String DataExtractFieldTypeIdName
        {
            get { return GetReferenceFieldValueName("dataextractfieldtypeid"); }
            set { SetReferenceFieldValueName("dataextractfieldtypeid", value); }
        }

        /// <summary>
        /// Gets the code for associated picklist option item of the Dataextractfieldtype field for this record
        /// </summary>
        [IgnoreDataMember]
        public String DataExtractFieldTypeIdCode
        {
            get { return GetPickListCode("dataextractfieldtypeid"); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Dataextractspecialfield for this record {Dataextractspecialfield}
        /// </summary>
        [IgnoreDataMember]
        public String DataExtractSpecialFieldIdName
        {
            get { return GetReferenceFieldValueName("dataextractspecialfieldid"); }
            set { SetReferenceFieldValueName("dataextractspecialfieldid", value); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Fieldsource for this record {Fieldsource}
        /// </summary>
        [IgnoreDataMember]
        public String FieldSourceIdName
        {
            get { return GetReferenceFieldValueName("fieldsourceid"); }
            set { SetReferenceFieldValueName("fieldsourceid", value); }
        }

        /// <summary>
        /// Gets the code for associated picklist option item of the Fieldsource field for this record
        /// </summary>
        [IgnoreDataMember]
        public String FieldSourceIdCode
        {
            get { return GetPickListCode("fieldsourceid"); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Statutorydatareturngroup for this record {Statutorydatareturngroup}
        /// </summary>
        [IgnoreDataMember]
        public String StatutoryDataReturnGroupIdName
        {
            get { return GetReferenceFieldValueName("statutorydatareturngroupid"); }
            set { SetReferenceFieldValueName("statutorydatareturngroupid", value); }
        }

        /// <summary>
        /// Gets or sets the name in the reference Statutorydatareturn for this record {Statutorydatareturn}
        /// </summary>
        [IgnoreDataMember]
        public String StatutoryDataReturnIdName
        {
            get { return GetReferenceFieldValueName("statutorydatareturnid"); }
            set { SetReferenceFieldValueName("statutorydatareturnid", value); }
        }

        #endregion

        #region Previous Values

        /// <summary>
        /// Gets the previous value of the associated Businessobjectfieldid field for this record in the database
        /// </summary>
        public Guid? PreviousBusinessObjectFieldId
        {
            // Returns the value held before the current change, which is what the setters compare
            // against when tracking edits.
            get { return GetPreviousGuidValue("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Businessobjectrelationshipid field for this record in the database
        /// </summary>
        public Guid? PreviousBusinessObjectRelationshipId
        {
            get { return GetPreviousGuidValue("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Concatenate field for this record in the database
        /// </summary>
        public Boolean? PreviousConcatenate
        {
            get { return this.GetPreviousFieldValue<Boolean?>("concatenate"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Concatenatewherenull field for this record in the database
        /// </summary>
        public Boolean? PreviousConcatenateWhereNull
        {
            get { return this.GetPreviousFieldValue<Boolean?>("concatenatewherenull"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Dataextractfieldformatid field for this record in the database
        /// </summary>
        public Int32? PreviousDataExtractFieldFormatId
        {
            get { return this.GetPreviousFieldValue<Int32?>("dataextractfieldformatid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Dataextractfieldtypeid field for this record in the database
        /// </summary>
        public Int32? PreviousDataExtractFieldTypeId
        {
            get { return this.GetPreviousFieldValue<Int32?>("dataextractfieldtypeid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Dataextractspecialfieldid field for this record in the database
        /// </summary>
        public Guid? PreviousDataExtractSpecialFieldId
        {
            get { return GetPreviousGuidValue("dataextractspecialfieldid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Extractasname field for this record in the database
        /// </summary>
        public Boolean? PreviousExtractAsName
        {
            get { return this.GetPreviousFieldValue<Boolean?>("extractasname"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Fieldsourceid field for this record in the database
        /// </summary>
        public Int32? PreviousFieldSourceId
        {
            get { return this.GetPreviousFieldValue<Int32?>("fieldsourceid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Formatoption1 field for this record in the database
        /// </summary>
        public String PreviousFormatOption1
        {
            get { return this.GetPreviousFieldValue<String>("formatoption1"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Formatoption2 field for this record in the database
        /// </summary>
        public String PreviousFormatOption2
        {
            get { return this.GetPreviousFieldValue<String>("formatoption2"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Headertext field for this record in the database
        /// </summary>
        public String PreviousHeaderText
        {
            get { return this.GetPreviousFieldValue<String>("headertext"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Inactive field for this record in the database
        /// </summary>
        public Boolean? PreviousInactive
        {
            get { return this.GetPreviousFieldValue<Boolean?>("inactive"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Maximumlength field for this record in the database
        /// </summary>
        public Int32? PreviousMaximumLength
        {
            get { return this.GetPreviousFieldValue<Int32?>("maximumlength"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Name field for this record in the database
        /// </summary>
        public String PreviousName
        {
            get { return this.GetPreviousFieldValue<String>("name"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Positionnumber field for this record in the database
        /// </summary>
        public Int32? PreviousPositionNumber
        {
            get { return this.GetPreviousFieldValue<Int32?>("positionnumber"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Statutorydatareturngroupid field for this record in the database
        /// </summary>
        public Guid? PreviousStatutoryDataReturnGroupId
        {
            get { return GetPreviousGuidValue("statutorydatareturngroupid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Statutorydatareturnid field for this record in the database
        /// </summary>
        public Guid? PreviousStatutoryDataReturnId
        {
            get { return GetPreviousGuidValue("statutorydatareturnid"); }
        }

        /// <summary>
        /// Gets the previous value of the associated Text field for this record in the database
        /// </summary>
        public String PreviousText
        {
            get { return this.GetPreviousFieldValue<String>("text"); }
        }

        #endregion

        #region Previous Reference Fields

        /// <summary>
        /// Gets the name in the reference Businessobjectfield for this record {Businessobjectfield}
        /// </summary>
        public String PreviousBusinessObjectFieldIdName
        {
            // Gives the reference display name as it was before the current change.
            get { return GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the name in the reference Businessobjectrelationship for this record {Businessobjectrelationship}
        /// </summary>
        public String PreviousBusinessObjectRelationshipIdName
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets the name in the reference Dataextractfieldformat for this record {Dataextractfieldformat}
        /// </summary>
        public String PreviousDataExtractFieldFormatIdName
        {
            get { return GetPreviousReferenceFieldValueName("dataextractfieldformatid"); }
        }

        /// <summary>
        /// Gets the name in the reference Dataextractfieldtype for this record {Dataextractfieldtype}
        /// </summary>
        public String PreviousDataExtractFieldTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("dataextractfieldtypeid"); }
        }

        /// <summary>
        /// Gets the name in the reference Dataextractspecialfield for this record {Dataextractspecialfield}
        /// </summary>
        public String PreviousDataExtractSpecialFieldIdName
        {
            get { return GetPreviousReferenceFieldValueName("dataextractspecialfieldid"); }
        }

        /// <summary>
        /// Gets the name in the reference Fieldsource for this record {Fieldsource}
        /// </summary>
        public String PreviousFieldSourceIdName
        {
            get { return GetPreviousReferenceFieldValueName("fieldsourceid"); }
        }

        /// <summary>
        /// Gets the name in the reference Statutorydatareturngroup for this record {Statutorydatareturngroup}
        /// </summary>
        public String PreviousStatutoryDataReturnGroupIdName
        {
            get { return GetPreviousReferenceFieldValueName("statutorydatareturngroupid"); }
        }

        /// <summary>
        /// Gets the name in the reference Statutorydatareturn for this record {Statutorydatareturn}
        /// </summary>
        public String PreviousStatutoryDataReturnIdName
        {
            get { return GetPreviousReferenceFieldValueName("statutorydatareturnid"); }
        }

        #endregion

        #region Has Changed Properties

        /// <summary>
        /// Gets a flag indicating if the value of the associated Businessobjectfieldid field for this record has been changed
        /// </summary>
        public Boolean BusinessObjectFieldIdHasChanged
        {
            // Reports true once the field's value differs from its previous value.
            get { return HasChanged("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Businessobjectrelationshipid field for this record has been changed
        /// </summary>
        public Boolean BusinessObjectRelationshipIdHasChanged
        {
            get { return HasChanged("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Concatenate field for this record has been changed
        /// </summary>
        public Boolean ConcatenateHasChanged
        {
            get { return HasChanged("concatenate"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Concatenatewherenull field for this record has been changed
        /// </summary>
        public Boolean ConcatenateWhereNullHasChanged
        {
            get { return HasChanged("concatenatewherenull"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Dataextractfieldformatid field for this record has been changed
        /// </summary>
        public Boolean DataExtractFieldFormatIdHasChanged
        {
            get { return HasChanged("dataextractfieldformatid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Dataextractfieldtypeid field for this record has been changed
        /// </summary>
        public Boolean DataExtractFieldTypeIdHasChanged
        {
            get { return HasChanged("dataextractfieldtypeid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Dataextractspecialfieldid field for this record has been changed
        /// </summary>
        public Boolean DataExtractSpecialFieldIdHasChanged
        {
            get { return HasChanged("dataextractspecialfieldid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Extractasname field for this record has been changed
        /// </summary>
        public Boolean ExtractAsNameHasChanged
        {
            get { return HasChanged("extractasname"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Fieldsourceid field for this record has been changed
        /// </summary>
        public Boolean FieldSourceIdHasChanged
        {
            get { return HasChanged("fieldsourceid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Formatoption1 field for this record has been changed
        /// </summary>
        public Boolean FormatOption1HasChanged
        {
            get { return HasChanged("formatoption1"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Formatoption2 field for this record has been changed
        /// </summary>
        public Boolean FormatOption2HasChanged
        {
            get { return HasChanged("formatoption2"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Headertext field for this record has been changed
        /// </summary>
        public Boolean HeaderTextHasChanged
        {
            get { return HasChanged("headertext"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Inactive field for this record has been changed
        /// </summary>
        public Boolean InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Maximumlength field for this record has been changed
        /// </summary>
        public Boolean MaximumLengthHasChanged
        {
            get { return HasChanged("maximumlength"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Name field for this record has been changed
        /// </summary>
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Positionnumber field for this record has been changed
        /// </summary>
        public Boolean PositionNumberHasChanged
        {
            get { return HasChanged("positionnumber"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Statutorydatareturngroupid field for this record has been changed
        /// </summary>
        public Boolean StatutoryDataReturnGroupIdHasChanged
        {
            get { return HasChanged("statutorydatareturngroupid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Statutorydatareturnid field for this record has been changed
        /// </summary>
        public Boolean StatutoryDataReturnIdHasChanged
        {
            get { return HasChanged("statutorydatareturnid"); }
        }

        /// <summary>
        /// Gets a flag indicating if the value of the associated Text field for this record has been changed
        /// </summary>
        public Boolean TextHasChanged
        {
            get { return HasChanged("text"); }
        }

        #endregion
        #region Static Fields collection

        /// <summary>
        /// Provides static access to the names of each field within the dataset
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// Provides static access to the name of the associated Businessobjectfieldid field for this record in the database
            /// </summary>
            public static readonly string BusinessObjectFieldId = "businessobjectfieldid";

            /// <summary>
            /// Provides static access to the name of the associated Businessobjectrelationshipid field for this record in the database
            /// </summary>
            public static readonly string BusinessObjectRelationshipId = "businessobjectrelationshipid";

            /// <summary>
            /// Provides static access to the name of the associated Concatenate field for this record in the database
            /// </summary>
            public static readonly string Concatenate = "concatenate";

            /// <summary>
            /// Provides static access to the name of the associated Concatenatewherenull field for this record in the database
            /// </summary>
            public static readonly string ConcatenateWhereNull = "concatenatewherenull";

            /// <summary>
            /// Provides static access to the name of the associated Dataextractfieldformatid field for this record in the database
            /// </summary>
            public static readonly string DataExtractFieldFormatId = "dataextractfieldformatid";
        
            /// <summary>
            /// Provides static access to the name of the associated Dataextractfieldtypeid field for this record in the database
            /// </summary>
            public static readonly string DataExtractFieldTypeId = "dataextractfieldtypeid";
        
            /// <summary>
            /// Provides static access to the name of the associated Dataextractspecialfieldid field for this record in the database
            /// </summary>
            public static readonly string DataExtractSpecialFieldId = "dataextractspecialfieldid";

            /// <summary>
            /// Provides static access to the name of the associated Extractasname field for this record in the database
            /// </summary>
            public static readonly string ExtractAsName = "extractasname";

            /// <summary>
            /// Provides static access to the name of the associated Fieldsourceid field for this record in the database
            /// </summary>
            public static readonly string FieldSourceId = "fieldsourceid";

            /// <summary>
            /// Provides static access to the name of the associated Formatoption1 field for this record in the database
            /// </summary>
            public static readonly string FormatOption1 = "formatoption1";

            /// <summary>
            /// Provides static access to the name of the associated Formatoption2 field for this record in the database
            /// </summary>
            public static readonly string FormatOption2 = "formatoption2";

            /// <summary>
            /// Provides static access to the name of the associated Headertext field for this record in the database
            /// </summary>
            public static readonly string HeaderText = "headertext";

            /// <summary>
            /// Provides static access to the name of the associated Inactive field for this record in the database
            /// </summary>
            public static readonly string Inactive = "inactive";

            /// <summary>
            /// Provides static access to the name of the associated Maximumlength field for this record in the database
            /// </summary>
            public static readonly string MaximumLength = "maximumlength";

            /// <summary>
            /// Provides static access to the name of the associated Name field for this record in the database
            /// </summary>
            public static readonly string Name = "name";

            /// <summary>
            /// Provides static access to the name of the associated Positionnumber field for this record in the database
            /// </summary>
            public static readonly string PositionNumber = "positionnumber";

            /// <summary>
            /// Provides static access to the name of the associated Statutorydatareturngroupid field for this record in the database
            /// </summary>
            public static readonly string StatutoryDataReturnGroupId = "statutorydatareturngroupid";
        
            /// <summary>
            /// Provides static access to the name of the associated Statutorydatareturnid field for this record in the database
            /// </summary>
            public static readonly string StatutoryDataReturnId = "statutorydatareturnid";
        
            /// <summary>
            /// Provides static access to the name of the associated Text field for this record in the database
            /// </summary>
            public static readonly string Text = "text";
        }

        #endregion
    }
}
