namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Supported Error Codes.
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// Denotes to no error. MUST BE the first entry on the error code list/enum.
        /// </summary>
        public const string None = "None";

        /// <summary>
        /// Unknown Error.
        /// </summary>
        public const string UnknownError = "UnknownError";

        /// <summary>
        /// Provide value less than or equals to {value}
        /// </summary>
        public const string ProvideValueLessOrEqual = "ProvideValueLessOrEqual";

        /// <summary>
        /// Provide non-empty {field name}
        /// </summary>
        public const string ProvideNonEmpty = "ProvideNonEmpty";

        /// <summary>
        /// Provide value between {low} {hight}
        /// </summary>
        public const string ProvideValueBetween = "ProvideValueBetween";

        /// <summary>
        /// Provide a value greater than or equal to 0
        /// </summary>
        public const string ProvideValueGreaterOrEqualZero = "ProvideValueGreaterOrEqualZero";

        /// <summary>
        /// Provide a value greater than 0.
        /// </summary>
        public const string ProvideValueGreaterThanZero = "ProvideValueGreaterThanZero";

        /// <summary>
        /// Provide non-null {name}
        /// </summary>
        public const string ProvideNonNullValue = "ProvideNonNullValue";

        /// <summary>
        /// User with Id does not exist.
        /// <para>LogicalName, UserId</para>
        /// </summary>
        public const string UserDoesNotExist = "UserDoesNotExist";

        /// <summary>
        /// InValid Security Token
        /// </summary>
        public const string InValidSecurityToken = "InValidSecurityToken";

        /// <summary>
        /// Max {fieldName} - {length}
        /// </summary>
        public const string MaxLengthExceed = "MaxLengthExceed";

        /// <summary>
        /// Max {fieldName} - {depth}
        /// </summary>
        public const string MaxDepthExceed = "MaxDepthExceed";

        /// <summary>
        /// Provide value {1} for {0} instead of null (empty)
        /// </summary>
        public const string ProvideEmptyString = "ProvideEmptyString";

        /// <summary>
        /// Please provide valid value for {0}
        /// </summary>
        public const string ProvideNonEmptyGuidValue = "ProvideNonEmptyGuidValue";

        /// <summary>
        /// Value for {0} can contain only alphabets
        /// </summary>
        public const string ProvideAlphaValue = "ProvideAlphaValue";

        /// <summary>
        /// ProvideAlphaNumericUnderScoreValue
        /// </summary>
        public const string ProvideAlphaNumericUnderScoreValue = "ProvideAlphaNumericUnderScoreValue";
        /// <summary>
        /// Unable to create {tableName}
        /// </summary>
        public const string UnableToCreate = "UnableToCreate";

        /// <summary>
        /// Unable to update {tableName}
        /// </summary>
        public const string UnableToUpdate = "UnableToUpdate";

        /// <summary>
        /// {logicalName} with Id {id} does not exist.
        /// </summary>
        public const string ObjectWithIdDoesNotExist = "ObjectWithIdDoesNotExist";

        /// <summary>
        /// {logicalName} with {propertyName} {1} already exist.
        /// </summary>
        public const string ObjectWithUniqueKeyExist = "ObjectWithUniqueKeyExist";

        /// <summary>
        /// Product is not customizable
        /// </summary>
        public const string ProductNotCustomizable = "ProductNotCustomizable";

        /// <summary>
        /// Provide valid value for {fieldName}
        /// </summary>
        public const string ProvideValidEnumValue = "ProvideValidEnumValue";

        /// <summary>
        /// Provide false for {fieldName}
        /// </summary>
        public const string ProvideFalseValue = "ProvideFalseValue";

        /// <summary>
        /// Provide true for {fieldName}
        /// </summary>
        public const string ProvideTrueValue = "ProvideTrueValue";

        /// <summary>
        /// Field Type change is not allowed
        /// </summary>
        public const string FieldTypeChangeNotAllowed = "FieldTypeChangeNotAllowed";

        /// <summary>
        /// An Object that is not customizable cannot have a definition
        /// </summary>
        public const string ObjectNotCustomizable = "ObjectNotCustomizable";

        /// <summary>
        /// Primary key field does not exist on table
        /// </summary>
        public const string PrimaryKeyDoesNotExist = "PrimaryKeyDoesNotExist";

        /// <summary>
        /// Table must contain a title field
        /// </summary>
        public const string TitleFieldDoesNotExist = "TitleFieldDoesNotExist";

        /// <summary>
        /// Referenced table does not have field {fieldName}
        /// </summary>
        public const string InvalidLookupFieldName = "InvalidLookupFieldName";

        /// <summary>
        /// Field {fieldName} is not valid
        /// </summary>
        public const string FieldNotValid = "FieldNotValid";

        /// <summary>
        /// Unable to delete TableName
        /// </summary>
        public const string UnableToDelete = "UnableToDelete";

        /// <summary>
        /// Uploaded file is not a valid file
        /// </summary>
        public const string FileNotValid = "FileNotValid";

        /// <summary>
        /// The supplied path for plug-in assembly is not exist.
        /// </summary>
        public const string InValidPluginPath = "InValidPluginPath";

        /// <summary>
        /// Invalid Field Type
        /// </summary>
        public const string InvalidFieldType = "InvalidFieldType";

        /// <summary>
        /// Plugin Exception, {Exception}
        /// </summary>
        public const string PluginException = "PluginException";

        /// <summary>
        /// File type not supported
        /// </summary>
        public const string InvalidFileType = "InvalidFileType";

        /// <summary>
        /// Field does not exist
        /// </summary>
        public const string FieldDoesNotExist = "FieldDoesNotExist";

        /// <summary>
        /// User Authentication Failed
        /// </summary>
        public const string AuthenticationFailed = "AuthenticationFailed";

        /// <summary>
        /// Robot Authentication Failed
        /// </summary>
        public const string RobotAuthenticationFailed = "RobotAuthenticationFailed";

        /// <summary>
        /// Provide Alpha Numeric Value for {fieldName}
        /// </summary>
        public const string ProvideAlphaNumericValue = "ProvideAlphaNumericValue";

        /// <summary>
        /// value must have {length} characters
        /// </summary>
        public const string NotMinRequiredLength = "NotMinRequiredLength";

        /// <summary>
        /// Authentication Failed. You do not have access to application.
        /// </summary>
        public const string AuthenticationFailedNoApplicationAccess = "AuthenticationFailedNoApplicationAccess";

        /// <summary>
        /// Authentication Failed. You do not have access to log in on device.
        /// </summary>
        public const string AuthenticationFailedNoDeviceAccess = "AuthenticationFailedNoDeviceAccess";

        /// <summary>
        /// Invalid DB Object Name
        /// </summary>
        public const string InvalidDBObjectName = "InvalidDBObjectName";

        /// <summary>
        /// Value for {name1} cannot equal to value of {name2}
        /// </summary>
        public const string ValuesCannotBeEqual = "ValuesCannotBeEqual";

        /// <summary>
        /// Authentication Failed. Device is not approved.
        /// </summary>
        public const string AuthenticationFailedDeviceNotApproved = "AuthenticationFailedDeviceNotApproved";

        /// <summary>
        /// Authentication Failed. App version is not supported.
        /// </summary>
        public const string AuthenticationFailedInvalidAppVersion = "AuthenticationFailedInvalidAppVersion";

        /// <summary>
        /// Authentication Failed. User account is locked.
        /// </summary>
        public const string AccountLocked = "AccountLocked";

        /// <summary>
        /// Your account is locked for the next {number1} hours.
        /// </summary>
        public const string MaxFailedPasswordAccountLockDownPeriod = "MaxFailedPasswordAccountLockDownPeriod";

        /// <summary>
        /// Authentication Failed. User account is locked.
        /// </summary>
        public const string AuthenticationFailedInactiveAccount = "AuthenticationFailedInactiveAccount";

        /// <summary>
        /// Security Token Expired.
        /// </summary>
        public const string SecurityTokenExpired = "SecurityTokenExpired";

        /// <summary>
        /// Field Name specified is invalid for index field used.
        /// </summary>
        public const string InvalidIndexFieldName = "InvalidIndexFieldName";

        /// <summary>
        /// System Created Record, update or delete is not allowed.
        /// </summary>
        public const string SystemCreatedComponent = "SystemCreatedComponent";

        /// <summary>
        /// Specified environment does not exist.
        /// </summary>
        public const string EnvironmentNotFound = "EnvironmentNotFound";

        /// <summary>
        /// Provide null value for {0}
        /// </summary>
        public const string ProvideNullValue = "ProvideNullValue";

        /// <summary>
        /// Unable to assign {name} to {message}
        /// </summary>
        public const string UnableToAssign = "UnableToAssign";

        /// <summary>
        /// Field is used by System.
        /// </summary>
        public const string SystemUsedFieldName = "SystemUsedFieldName";

        /// <summary>
        /// Invalid Regular Expresion
        /// </summary>
        public const string InvalidRegularExpresion = "InvalidRegularExpresion";

        /// <summary>
        /// Product Version is same as current version. Unable to Upgrade
        /// </summary>
        public const string SameProductVersion = "SameProductVersion";

        /// <summary>
        /// Invalid Application key or secret
        /// </summary>
        public const string InvalidApplicationKeyOrSecret = "InvalidApplicationKeyOrSecret";

        /// <summary>
        /// Application type is invalid
        /// </summary>
        public const string InvalidApplicationType = "InvalidApplicationType";

        /// <summary>
        /// Invalid Application user
        /// </summary>
        public const string InvalidApplicationUser = "InvalidApplicationUser";

        /// <summary>
        /// No access to record, your access has been restricted.
        /// </summary>
        public const string RestrictedRecordAccess = "RestrictedRecordAccess";

        /// <summary>
        /// You do not have permission to create a new record for {1} entity
        /// </summary>
        public const string NoCreateAccess = "NoCreateAccess";

        /// <summary>
        /// You do not have permission to see {1} entity
        /// </summary>
        public const string NoViewAccess = "NoViewAccess";

        /// <summary>
        /// You do not have permission to update {1} entity
        /// </summary>
        public const string NoEditAccess = "NoEditAccess";

        /// <summary>
        /// You do not have permission to share {1} entity
        /// </summary>
        public const string NoShareAccess = "NoShareAccess";

        /// <summary>
        /// You do not have permission to delete {1} entity
        /// </summary>
        public const string NoDeleteAccess = "NoDeleteAccess";

        /// <summary>
        /// You do not have permission to open {0}
        /// </summary>
        public const string NoAccessOnDataForm = "NoAccessOnDataForm";

        /// <summary>
        /// Data restore - Data backup not found for the matching business object.
        /// </summary>
        public const string BusinessObjectNotFound = "BusinessObjectNotFound";

        /// <summary>
        /// Data restore - No backup record found for the supplied record id.
        /// </summary>
        public const string RecordNotFound = "RecordNotFound";

        /// <summary>
        /// Data restore - The supplied business object handler type does not exist.
        /// </summary>
        public const string HandlerTypeNotSupported = "HandlerTypeNotSupported";

        /// <summary>
        /// Legitimate relationship - You have no involvement in the record and need to state a reason to view this record.
        /// </summary>
        public const string LegitimateRelationshipNoInvolvement = "LegitimateRelationshipNoInvolvement";

        /// <summary>
        /// {0} has been modified from the version that your are viewing, please close the open form and open the new version
        /// </summary>
        public const string RecordNotValidForUpdate = "RecordNotValidForUpdate";

        /// <summary>
        /// Number of update attempt restricted to {0}
        /// </summary>
        public const string RecordUpdateExceedNumberPermitted = "RecordUpdateExceedNumberPermitted";

        /// <summary>
        /// Duplicate DataView exist in condition.
        /// </summary>
        public const string DuplicateDataViewExistInCondition = "DuplicateDataViewExistInCondition";

        /// <summary>
        /// Invalid Parameters, please check permissible parameter values.
        /// </summary>
        public const string InvalidParameters = "InvalidParameters";

        /// <summary>
        /// Configuration not available - isPublicCloud is false or databaseGroup key not present in web.config
        /// </summary>
        public const string CustomizationsNotAvailable = "CustomizationsNotAvailable";

        /// <summary>
        /// EDMS repository is invalid.
        /// </summary>
        public const string InValidEdmsRepository = "InValidEdmsRepository";

        /// <summary>
        /// Invalid Value for Top Parameter. Top Parameter Should be Greater Than Zero and Within the Max Record to Return.
        /// </summary>
        public const string InvalidValueForTop = "InvalidValueForTop";

        /// <summary>
        /// Invalid Value for Skip Parameter. Skip Parameter Should be Greater Than or Equals to Zero.
        /// </summary>
        public const string InvalidValueForSkip = "InvalidValueForSkip";

        /// <summary>
        /// Top Parameter Missing in the URI.
        /// </summary>
        public const string OdataTopMissing = "TopParameterMissing";

        /// <summary>
        /// Multiple person with same NHS Number cannot be saved. Please validate to prevent duplicate person
        /// </summary>
        public const string MultiplePersonSameNHSNumber = "MultiplePersonSameNHSNumber";

        /// <summary>
        /// Unauthorised access
        /// </summary>
        public const string UnauthorisedAccess = "UnauthorisedAccess";

        /// <summary>
        /// Ai not Authorised
        /// </summary>
        public const string RevokeAccess = "RevokeAccess";

        /// <summary>
        /// Batch Id cannot be created as hand over record types for the selected records are not same.
        /// </summary>
        public const string ShareRecordMultipleTypes = "ShareRecordMultipleTypes";

        /// <summary>
        /// The rule 'RuleName' is valid
        /// </summary>
        public const string BusinessRuleMessage = "BusinessRuleMessage";

        /// <summary>
        /// Your account has not been activated. Please check your email for our previous verification email or contact an account administrator.
        /// </summary>
        public const string AccountEmailNotVerified = "AccountEmailNotVerified";

        /// <summary>
        /// Email verification not found
        /// </summary>
        public const string EmailVerificationNotFound = "EmailVerificationNotFound";

        /// <summary>
        /// Authentication Failed. Your account has been created, but is waiting for approval.
        /// </summary>
        public const string AccountNotApproved = "AccountNotApproved";

        /// <summary>
        /// Authentication Failed. Incorrect auth code {Reason}.
        /// </summary>
        public const string InvalidPin = "InvalidPin";

        /// <summary>
        /// Invalid Pin Record.
        /// </summary>
        public const string InvalidPinRecord = "InvalidPinRecord";

        /// <summary>
        /// Pin code expired.
        /// </summary>
        public const string InvalidPinExpired = "InvalidPinExpired";

        /// <summary>
        /// MFA Pin maximum attempt reached.
        /// </summary>
        public const string InvalidPinMaxAttemptReached = "InvalidPinMaxAttemptReached";

        /// <summary>
        /// InValid Security Token
        /// </summary>
        public const string InValidPortalSecurityToken = "InValidPortalSecurityToken";

        /// <summary>
        /// Security Token Expired.
        /// </summary>
        public const string PortalSecurityTokenExpired = "PortalSecurityTokenExpired";

        /// <summary>
        /// Password reset link expired.
        /// </summary>
        public const string PasswordResetExpired = "PasswordResetExpired";

        /// <summary>
        /// Password must have at least {count} uppercase letters
        /// </summary>
        public const string NotMinUppercaseLetters = "NotMinUppercaseLetters";

        /// <summary>
        /// Password must have at least {count} lowercase letters
        /// </summary>
        public const string NotMinLowercaseLetters = "NotMinLowercaseLetters";

        /// <summary>
        /// Password must have at least {count} numerical characters
        /// </summary>
        public const string NotMinNumericCharacters = "NotMinNumericCharacters";

        /// <summary>
        /// Password must have at least {count} certain special characters
        /// </summary>
        public const string NotMinSpecialCharacters = "NotMinSpecialCharacters";

        /// <summary>
        /// Incorrect password provided.
        /// </summary>
        public const string PasswordIncorrect = "PasswordIncorrect";

        /// <summary>
        /// Current password and new password cannot be same.
        /// </summary>
        public const string SamePassword = "SamePassword";

        /// <summary>
        /// That username is already in use, Please use a different one.
        /// </summary>
        public const string PortalDuplicateUsername = "PortalDuplicateUsername";

        /// <summary>
        /// You have reached the file upload limit for a {count} hour period. Please try again later.
        /// </summary>
        public const string AttachmentXHourLimit = "AttachmentXHourLimit";

        /// <summary>
        /// Record not found.
        /// </summary>
        public const string RecordNotFoundNoArguments = "RecordNotFoundNoArguments";
        /// <summary>
        /// Maximum size not more than 50 MB.
        /// </summary>
        public const string MaxSizeExceed = "MaxSizeExceed";

        /// <summary>
        /// Run workflow is not applicable for selected record
        /// </summary>
        public const string RunWorkflowNotApplicable = "RunWorkflowNotApplicable";

        /// <summary>
        /// Action to be performed not defined.
        /// </summary>
        public const string ActionNotDefined = "ActionNotDefined";

        /// <summary>
        /// Id not provided on which the workflow needs to be triggered.
        /// </summary>
        public const string WorkflowIdNotProvided = "WorkflowIdNotProvided";

        /// <summary>
        /// Workflow operation not supported.
        /// </summary>
        public const string ActionNotSupported = "ActionNotSupported";

        /// <summary>
        /// Returned when an edit is tried on a record opened in read-only mode. Callers match on
        /// the string value, so it must stay identical to the constant name.
        /// </summary>
        public const string NoEditRecordInReadOnlyMode = "NoEditRecordInReadOnlyMode";

        /// <summary>
        /// Portal action Router not found.
        /// </summary>
        public const string RouteNotFound = "RouteNotFound";

        /// <summary>
        /// Assessment row at zero position cannot be deleted.
        /// </summary>
        public const string AssessmentRowAtZeroPositionDeletionError = "AssessmentRowAtZeroPositionDeletionError";

        /// <summary>
        /// The requested website could not be found.
        /// </summary>
        public const string WebsiteNotFound = "WebsiteNotFound";
        /// <summary>
        /// Returned when a website SAML login is tried on a website set up with a different
        /// authentication type. Each constant's string value is the code callers receive and
        /// compare. Renaming the constant is harmless, but changing the string breaks any stored or
        /// remote comparison.
        /// </summary>
        public const string WebsiteSamlLoginWrongAuthType = "WebsiteSamlLoginWrongAuthType";
        /// <summary>
        /// Your password has been updated too recently. Please wait and try again later.
        /// </summary>
        public const string MinimumPasswordAgeNotReached = "MinimumPasswordAgeNotReached";

        /// <summary>
        /// Your password must have been updated in the last {count1} days.
        /// </summary>
        public const string MaximumPasswordAgeExceeded = "MaximumPasswordAgeExceeded";

        /// <summary>
        /// Your password must be different from your last {count1} passwords.
        /// </summary>
        public const string PasswordUsedBefore = "PasswordUsedBefore";

        /// <summary>
        /// Attempted to reset MFA too soon.
        /// </summary>
        public const string PinResetTooSoon = "PinResetTooSoon";

        /// <summary>
        /// API Authentication Failed.
        /// </summary>
        public const string ApiAuthenticationFailed = "ApiAuthenticationFailed";

        /// <summary>
        /// Upgrade failure.
        /// </summary>
        public const string UpgradeFailure = "UpgradeFailure";

        /// <summary>
        /// Anti Forgery Token
        /// </summary>
        public const string AntiForgeryToken = "AntiForgeryToken";

        /// <summary>
        /// Invalid picklist Value for {fieldName}
        /// </summary>
        public const string InvalidPicklistValue = "InvalidPicklistValue";

        /// <summary>
        /// Invalid LKP Value for {fieldName}
        /// </summary>
        public const string InvalidReferenceValue = "InvalidReferenceValue";

        /// <summary>
        /// {FieldName} is not allowed for this operation. Please remove it and try again.
        /// </summary>
        public const string InvalidFieldForAPIUpdate = "InvalidFieldForAPIUpdate";

        /// <summary>
        /// {FieldName} is not allowed for this operation. Please remove it and try again.
        /// </summary>
        public const string InvalidFieldForAPICreate = "InvalidFieldForAPICreate";

        /// <summary>
        /// Data fields not defined in the csdl.
        /// </summary>
        public const string BusinessObjectFieldsNotFound = "BusinessObjectFieldsNotFound";

        /// <summary>
        /// Related records Exist.
        /// </summary>
        public const string RelatedRecordExist = "RelatedRecordExist";

        /// <summary>
        /// BusinessObject not customizable.
        /// </summary>
        public const string BusinessObjectNotCustomizable = "BusinessObjectNotCustomizable";

        /// <summary>
        /// Missing ID|Reference Headers.
        /// </summary>
        public const string DataImportMissingRequiredHeaders = "DataImportMissingRequiredHeaders";

        /// <summary>
        /// The NHS login number could not be found in the system.
        /// </summary>
        public const string WebsiteNhsLoginWrongAuthType = "WebsiteNhsLoginWrongAuthType";
        /// <summary>
        /// Returned when an NHS login succeeds but no person record matches it. Like the other
        /// codes, the string value is the stable identifier; most values match their constant
        /// names, but OdataTopMissing maps to "TopParameterMissing", so never derive a code from a
        /// member name.
        /// </summary>
        public const string WebsiteNhsLoginNoPersonMatch = "WebsiteNhsLoginNoPersonMatch";

        /// <summary>
        /// DataView not found.
        /// </summary>
        public const string DataViewNotFound = "DataViewNotFound";

        /// <summary>
        /// Sql timeout expired, please check the condition or try again later.
        /// </summary>
        public const string SqlTimeoutExpired = "SqlTimeoutExpired";

        /// <summary>
        /// Email not register for MFA.
        /// </summary>
        public const string NoMFAEmailRegistered = "NoMFAEmailRegistered";

        /// <summary>
        /// Data Restriction is linked to a record, please remove the restriction from the relevant record(s).
        /// </summary>
        public const string DataRestrictionInUseByRecord = "DataRestrictionInUseByRecord";


        /// <summary>
        /// Data Restriction is linked to some user(s), please remove the restriction from the relevant user(s).
        /// </summary>
        public const string DataRestrictionInUseByUser = "DataRestrictionInUseByUser";

        /// <summary>
        /// Data Restriction in use by a team, please remove the restriction from the team(s).
        /// </summary>
        public const string DataRestrictionInUseByTeam = "DataRestrictionInUseByTeam";

        /// <summary>
        /// No Consent record exist in the system.
        /// </summary>
        public const string NoConsentExist = "NoConsentExist";

        /// <summary>
        /// Session Expired.
        /// </summary>
        public const string SessionExpired = "SessionExpired";

        /// <summary>
        /// InValid Access Token
        /// </summary>
        public const string InvalidAccessToken = "InvalidAccessToken";

        /// <summary>
        /// SSO Org ODS Reference is missing in the request.
        /// </summary>
        public const string SsoOrganisationReferenceMissing = "SsoOrganisationReferenceMissing";

        /// <summary>
        /// Advanced Id missing in the request.
        /// </summary>
        public const string AdvancedIdMissing = "AdvancedIdMissing";

        /// <summary>
        /// No user exist with provided Advanced Id.
        /// </summary>
        public const string UserMissingWithAdvancedId = "UserMissingWithAdvancedId";

        /// <summary>
        /// Invalid issuer in identity token.
        /// </summary>
        public const string InvalidIssuer = "InvalidIssuer";

        /// <summary>
        /// Multiple Site Rule already exist. Contact Web Health Engineer to fix the issue.
        /// </summary>
        public const string TooManyListenerRules = "TooManyListenerRules";

        /// <summary>
        /// EDMS repository is invalid.
        /// </summary>
        public const string InvalidEdmsRepository = "InvalidEdmsRepository";

        /// <summary>
        /// Duplicate record exist, please change record details to create a new record.
        /// </summary>
        public const string DuplicateRecordExist = "DuplicateRecordExist";
    }
}
