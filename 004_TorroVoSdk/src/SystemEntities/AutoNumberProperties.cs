#pragma warning disable CS1591

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Auto Number Properties
    /// </summary>
    /// <Metadata SourceName="autonumber"  ConfigurationEntityType="AutoNumber" IsCustomEntity="false" 
    /// ConfigurationUrlSubFolder="" ConfigurationSubFolder="" CRMColorCode="#DDD8C7"  ConfigVersion="1.1.0.0" LogFormsErrors="true" >
    /// <MetadataOption Description="Represents the Record Permissions of which auto number service is using" Name="CanDeleteAll" Value="true"/>
    /// </Metadata>
    public static class AutoNumberProperties
    {
        #region Public Fields

        /// <summary>
        /// These strings must stay equal to the constants and literals in AutoNumber, because the
        /// grid view and the queries refer to the same columns by name.
        /// </summary>
        public static readonly string DatabaseTableName = "autonumber";
        public static readonly string DatabasePrimaryKeyName = "autonumberid";
        /// <summary>
        /// The prefix column doubles as the record's primary display field, so it and
        /// AutoNumberPrefix name the same column.
        /// </summary>
        public static readonly string PrimaryFieldName = "autonumberprefix";
        public static readonly string BusinessObjectFieldId = "businessobjectfieldid";
        public static readonly string AutoNumberPrefix = "autonumberprefix";
        public static readonly string AutoNumberFirstDigitLength = "autonumberfirstdigitlength";
        public static readonly string AutoNumberFirstDigitStartingNumber = "autonumberfirstdigitstartingnumber";
        public static readonly string AutoNumberSecondDigitLength = "autonumberseconddigitlength";
        public static readonly string AutoNumberSecondDigitStartingNumber = "autonumberseconddigitstartingnumber";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string CanUseSystemPrefix = "canusesystemprefix";
        public static readonly string PadNumber = "padnumber";
        public static readonly string OriginatingProductId = "originatingproductid";

        /// <summary>
        /// The _cwname suffix matches the aliases given to the formatted fields in
        /// RetrieveMultipleQuery. These names hold values only when formatted data was requested.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname";
        /// <summary>
        /// This alias receives the option set text for the first digit length, not the numeric code
        /// stored in the column.
        /// </summary>
        public static readonly string AutoNumberFirstDigitLengthName = "autonumberfirstdigitlength_cwname";
        public static readonly string AutoNumberSecondDigitLengthName = "autonumberseconddigitlength_cwname";

        #endregion

        #region Max Length

        /// <summary>
        /// The max length of Auto Number Prefix
        /// </summary>
        public static readonly int AutoNumberPrefix_MaxLength = 6;


        #endregion

        #region Formatted Properties

        /// <summary>
        /// The max length of business object name formatted value
        /// </summary>
        public static readonly int BusinessObjectIdName_MaxLength = 128;

        /// <summary>
        /// The max length of business object field name formatted value
        /// </summary>
        public static readonly int BusinessObjectFieldIdName_MaxLength = 128;

        /// <summary>
        /// The max length of originating product name formatted value
        /// </summary>
        public static readonly int OriginatingProductIdName_MaxLength = 200;

        #endregion
    }
}
#pragma warning restore CS1591
