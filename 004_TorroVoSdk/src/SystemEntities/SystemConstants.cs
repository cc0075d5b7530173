/*
 * Shared constants: field-name keys for records, option-set and setting names, toolbar button
 * identifiers and API header names. Because they are const, the compiler copies each value into
 * every assembly that uses it. Changing a value here therefore reaches other assemblies only after
 * they are rebuilt against this one.
 */
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The attribute keeps this class out of code coverage results, since it has no executable
    /// logic.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class SystemConstants
    {
        /// <summary>
        /// "_cwname" is also the value of FileName, so a lookup or switch on the string alone
        /// cannot tell these two keys apart.
        /// </summary>
        public const string ReferenceDisplayName = "_cwname";
        public const string ReferenceLocalizedDisplayName = "_cwname_loc";
        public const string MultilookupDisplayName = "name";

        public const string OptionsetCodeName = "_cwcode";
        public const string OptionsetNumericCode = "_cwintcode";

        /// <summary>
        /// Same value as ReferenceDisplayName; code that switches on these strings can have only
        /// one case for both.
        /// </summary>
        public const string FileName = "_cwname";
        public const string FileSize = "_cwfsize";
        public const string FileExtension = "_cwfext";

        public const string ReferenceBusinessObjectName = "tablename";
        public const string ReferenceBusinessObjectIcon = "_cwicon";

        public const string CreatedOn = "createdon";
        public const string CreatedBy = "createdby";
        /// <summary>
        /// Built from two other keys: CreatedBy "createdby" plus ReferenceDisplayName "_cwname"
        /// gives "createdby_cwname". ModifiedByName follows the same pattern from ModifiedBy, so
        /// keep these in step if either part changes.
        /// </summary>
        public const string CreatedByName = "createdby_cwname";
        public const string ModifiedByName = "modifiedby_cwname";
        public const string ModifiedBy = "modifiedby";
        public const string ModifiedOn = "modifiedon";
        public const string ImportCreateSequence = "importcreatesequence";
        public const string ImportUpdateSequence = "importupdatesequence";
        public const string LegacyId = "legacyid";
        public const string DataRestrictionId = "datarestrictionid";
        public const string Inactive = "inactive";
        public const string OwnerId = "ownerid";
        public const string OwningBusinessUnitId = "owningbusinessunitid";

        /// <summary>
        /// The option-set constants drop the OptionSet suffix from their value;
        /// AssessmentStatusOptionSet is "AssessmentStatus". The setting-name constants, such as
        /// ProductResourceVersion, equal their member name.
        /// </summary>
        public const string AssessmentStatusOptionSet = "AssessmentStatus";
        public const string BusinessObjectPrivilegeOptionSet = "BusinessObjectPrivilege";
        public const string ProductResourceVersion = "ProductResourceVersion";
        public const string BreakGlassRevokeAccessHours = "BreakGlassRevokeAccessHours";
        public const string SessionTimeoutWarningDisplayMinutes = "SessionTimeoutWarningDisplayMinutes";
        public const string MaxAppointmentAttendees = "MaxAppointmentAttendees";
        public const string MaxAppointmentLength = "MaxAppointmentLength";
        public const string CaseNoteStatusOptionSet = "CaseNoteStatus";
        /// <summary>
        /// These two are integers, not lookup keys: AuditDaysToKeep is 90 and
        /// DefaultSessionTimeoutWarningMinutes is 5. Their units come only from the names.
        /// </summary>
        public const int AuditDaysToKeep = 90;
        public const int DefaultSessionTimeoutWarningMinutes = 5;

        //TOOLBAR
        public const string ShareRecordButton = "ShareRecordButton";
        public const string DeleteRecordButton = "DeleteRecordButton";
        public const string SaveAndCloseButton = "SaveAndCloseButton";
        public const string SaveButton = "SaveButton";
        public const string ExportToExcelButton = "ExportToExcelButton";
        public const string NewRecordButton = "NewRecordButton";
        public const string EditRecordButton = "EditRecordButton";
        public const string MailMergeButton = "MailMergeButton";
        public const string AssignRecordButton = "AssignRecordButton";
        public const string RestrictAccessButton = "RestrictAccessButton";
        public const string RemoveRestrictionButton = "RemoveRestrictionButton";
        public const string PinToMeButton = "PinToMeButton";
        public const string UnpinFromMeButton = "UnpinFromMeButton";
        public const string PinToAnotherButton = "PinToAnotherButton";
        public const string RecordedInErrorButton = "RecordedInErrorButton";
        public const string UndoRecordedInErrorButton = "UndoRecordedInErrorButton";
        public const string BulkEditButton = "BulkEditButton";
        public const string RunWorkflowButton = "RunWorkflowButton";
        /// <summary>
        /// Unlike the other toolbar identifiers, this value omits the Button suffix: it is
        /// "OpenBookmarkDialog". Code that builds an id by appending "Button" to a name will not
        /// match it.
        /// </summary>
        public const string OpenBookmarkDialogButton = "OpenBookmarkDialog";

        /// <summary>
        /// Header names for API credentials and tenant identity. A client and a server compiled
        /// against different values of these constants will not agree.
        /// </summary>
        public const string ApiKeyHeader = "X-API-KEY";
        public const string ApiSecretHeader = "X-API-SECRET";
        public const string ApiUserHeader = "X-API-USER";
        public const string ApiTenantIdHeader = "X-API-TENANT-ID";
        public const string ApiTenantNameHeader = "X-API-TENANT-NAME";
    }
}
