/*
 * Maps error-code strings to English message templates and can fill their placeholders. GetMessage
 * is a pure lookup with no shared state: an exact string switch returns a template whose {0}, {1},
 * {2} slots follow composite-format rules. GetFormattedMessage wraps it and applies string.Format
 * only when arguments are present. Callers such as ParameterHandler pass an ErrorCode enum
 * member's ToString() as the key, then either format the template themselves or go through
 * GetFormattedMessage. The order of values a caller supplies must match the slot order of each
 * template.
 */
using System.Diagnostics.CodeAnalysis;

namespace LorvoVia.Foundation.Exceptions
{
    /// <summary>
    /// System errors
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class SystemErrors
    {
        /// <summary>
        /// Gets the formatted message.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>The formatted message.</returns>
        public static string GetFormattedMessage(string errorCode, params object[] args)
        {
            // With no arguments the template comes back unformatted, so placeholders stay as
            // literal text; GetFormattedMessage("ProvideNonNullValue") returns "Please provide a
            // non null value for {0}." An explicit null literal binds to the params array itself
            // and takes this branch. A null string variable is instead wrapped as a one-element
            // array and formats as an empty string.
            if (args == null || args.Length == 0)
            {
                return GetMessage(errorCode);
            }
            // string.Format throws FormatException when a template references an index beyond the
            // supplied arguments; for example, "ProvideValueBetween" with one argument fails
            // because it needs {0}, {1} and {2}. Surplus arguments are ignored.
            return string.Format(GetMessage(errorCode), args);
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <returns>The message for the error code.</returns>
        public static string GetMessage(string errorCode)
        {
            // A switch on a string compares ordinally and case-sensitively, so "providenonempty"
            // matches nothing and falls through to the generic text. A null code also matches no
            // case.
            switch (errorCode)
            {
                // Same text as the fallback at the end, so asking for this code and asking for an
                // unknown code give identical results.
                case "UnknownError": return "Error occurred. Please contact system administrator.";
                // {0} is the limit and {1} the parameter name; ThrowIfGreaterThan passes maxValue
                // then parameterName, so a limit of 10 for "count" reads "Please provide value
                // less than or equal to 10 for count."
                case "ProvideValueLessOrEqual": return "Please provide value less than or equal to {0} for {1}.";
                case "ProvideNonEmpty": return "Please provide non-empty string for {0}.";
                // Slots are minimum, maximum, then name; ThrowIfNotBetween with 18, 65 and "age"
                // yields "Please provide value between 18 and 65 for age."
                case "ProvideValueBetween": return "Please provide value between {0} and {1} for {2}.";
                case "ProvideValueGreaterOrEqualZero": return "Please provide value greater than or equal to zero for {0}.";
                case "ProvideValueGreaterThanZero": return "Please provide value greater than zero for {0}.";
                case "ProvideNonNullValue": return "Please provide a non null value for {0}.";
                case "ProvideNullValue": return "Please provide null value for {0}.";
                case "UserDoesNotExist": return "Unable to find the user record.";
                case "InValidSecurityToken": return "Invalid security token provided. {0}";
                // Slot order differs from the neighbouring templates: {0} is the name, {1} the
                // limit and {2} the rejected value, matching ThrowIfMaxLengthExceed's argument
                // order. The offending input is echoed into the message.
                case "MaxLengthExceed": return "{0} field cannot exceed {1} characters. Value Provided: {2}";
                case "MaxDepthExceed": return "Maximum number of nested elements has been reached.";
                case "ProvideEmptyString": return "Please provide empty string for {0}.";
                case "ProvideNonEmptyGuidValue": return "Please provide non-empty GUID value for {0}.";
                case "ProvideAlphaValue": return "Please provide alpha only value for {0}.";
                case "ProvideAlphaNumericValue": return "Please provide alphanumeric only value for {0}.";
                case "UnableToCreate": return "Unable to create {0}.";
                case "UnableToUpdate": return "Unable to update {0}.";
                case "UnableToDelete": return "Unable to delete {0}.";
                case "ObjectWithIdDoesNotExist": return "{0} with the given id {1} does not exist.";
                case "ObjectWithUniqueKeyExist": return "{0} with same combination already exist: {1}.";
                case "ProductNotCustomizable": return "You cannot add {0} to a non-customizable product.";
                // These three codes share one text, so only the code string, not the message,
                // tells true, false and enum failures apart.
                case "ProvideTrueValue": return "Please provide valid value for {0}.";
                case "ProvideFalseValue": return "Please provide valid value for {0}.";
                case "ProvideValidEnumValue": return "Please provide valid value for {0}.";
                case "ObjectNotCustomizable": return "You cannot customize Internal components ({0}).";
                case "FieldTypeChangeNotAllowed": return "You cannot change field type.";
                case "PrimaryKeyDoesNotExist": return "Primary key field {0} does not exist in the given table {1}. Please make sure that the field type is uniqueidentifier.";
                case "TitleFieldDoesNotExist": return "Title field {0} does not exist in the given table {1}.";
                // ThrowIfInvalidLookupFieldName fills {0} with the rejected value itself rather
                // than the parameter name.
                case "InvalidLookupFieldName": return "Invalid field name for {0}. Reference field name should end with Id.";
                case "FieldNotValid": return "Invalid value for {0}. {1}";
                // ThrowIfNotInList fills {0} with the allowed values joined by commas and no
                // spaces; allowed "pdf" and "doc" give "only files of type pdf,doc can be
                // uploaded."
                case "FileNotValid": return "Invalid file extension, only files of type {0} can be uploaded.";
                case "InvalidFieldType": return "Invalid data for field {0}.";
                // Has no placeholders; the file-extension checks format it with no arguments,
                // which returns the text unchanged.
                case "InvalidFileType": return "Please enter a valid file extension.";
                case "PluginException": return "Plugin Exception: {0}.";
                case "FieldDoesNotExist": return "Field {0} does not exist in the given table {1}.";
                case "AuthenticationFailed": return "The user name or password is incorrect.";
                case "ApiAuthenticationFailed": return "Api key or secret is incorrect.";
                // {0} is the minimum character count and {1} the parameter name, in the order
                // ThrowIfNotMinRequiredLength supplies them.
                case "NotMinRequiredLength": return "Please provide value greater than or equal to {0} characters for {1}.";
                case "NotMinUppercaseLetters": return "Please provide at least {0} uppercase letters for Password.";
                case "NotMinLowercaseLetters": return "Please provide at least {0} lowercase letters for Password.";
                case "NotMinNumericCharacters": return "Please provide at least {0} numeric characters for Password.";
                case "NotMinSpecialCharacters": return "Please provide at least {0} special characters for Password.";
                case "AuthenticationFailedNoApplicationAccess": return "Application access denied.";
                case "AuthenticationFailedNoDeviceAccess": return "Your device with Id: {0} is not associated with your account. Please contact your system administrator.";
                case "AuthenticationFailedDeviceNotApproved": return "Your device with Id: {0} is not approved to access this application. Please contact your system administrator.";
                // Same wording as ProvideAlphaNumericUnderScoreValue below; both
                // ThrowIfNotValidDBObjectName and ThrowIfInvalidDatabaseObjectName use this code.
                case "InvalidDBObjectName": return "Please provide alphanumeric or alphanumeric with underscore value for {0}.";
                case "ValuesCannotBeEqual": return "{0} cannot be equal to {1}.";
                case "AuthenticationFailedInvalidAppVersion": return "This version ({0}) of the application is no longer supported. Please contact your system administrator.";
                case "AccountLocked": return "Your account is locked. Please contact your system administrator.";
                case "NoMFAEmailRegistered": return "No email address has been set up for this User Account, please contact your System Administrator.";
                case "MaxFailedPasswordAccountLockDownPeriod": return "Your account is locked. Please wait for {0}sec before retrying.";
                case "AuthenticationFailedInactiveAccount": return "Your account is inactive. Please contact your system administrator.";
                case "SecurityTokenExpired": return "The security token for this operation has expired.";
                // ThrowInvalidIndexFieldName fills {0} with the parameter name it receives and
                // always throws.
                case "InvalidIndexFieldName": return "Field {0} is not valid for index.";
                case "SystemCreatedComponent": return "You cannot customize this component {0}.";
                // ThrowIfSystemUsedFieldName formats {0} with the parameter name, not with the
                // reserved value that matched.
                case "SystemUsedFieldName": return "Invalid field name for {0}. System Used field name.";
                // The key is spelled exactly as the case label, and lookup depends on that exact
                // text. {0} and {1} receive the two parameter names given to
                // ThrowIfRegexIncorrect.
                case "InvalidRegularExpresion": return "Invalid value for {0}. {1}";
                case "EnvironmentNotFound": return "Unable to to find the requested environment.";
                case "SameProductVersion": return "Installed product and imported product have same version. Imported product must have version higher than the installed.";
                case "InvalidApplicationKeyOrSecret": return "Invalid application key or secret.";
                case "InvalidApplicationType": return "Application is not setup for external access.";
                case "InvalidApplicationUser": return "Application is not setup with correct application user.";
                // Record-level denials take the record type in {0} and the record id in {1}; the
                // create and view variants below take only the type.
                case "RestrictedRecordAccess":
                    return "Record you are trying to access is restricted. Record Type {0} with Id {1}. If you have any questions, please contact the system administrator.";

                // Only a type slot, since a record being created has no id yet to report.
                case "NoCreateAccess":
                    return "Unauthorized access to Create Record Type {0}. If you have any questions, please contact the system administrator.";

                case "NoViewAccess":
                    return "Unauthorized access to View Record Type {0}. If you have any questions, please contact the system administrator.";

                case "NoEditAccess":
                    // Edit, share and delete all need both slots filled; supplying only the type
                    // makes string.Format throw.
                    return "Unauthorized access to Edit Record Type {0} with Id {1}. If you have any questions, please contact the system administrator.";

                case "NoShareAccess":
                    return "Unauthorized access to Share Record Type {0} with Id {1}. If you have any questions, please contact the system administrator.";

                case "NoDeleteAccess":
                    return "Unauthorized access to Delete Record Type {0} with Id {1}. If you have any questions, please contact the system administrator.";

                // {1} here is a form, not an id, though the slot position matches the record-level
                // messages above.
                case "NoAccessOnDataForm":
                    return "Form you are trying to access is restricted to a security profile. Record Type {0}, Form {1}. If you have any questions, please contact the system administrator.";
                case "BusinessObjectNotFound": return "Unable to find the requested business object {0}.";
                // Slots are id first and type second, the reverse of the RestrictedRecordAccess
                // order; callers must pass them accordingly.
                case "RecordNotFound": return "The record you are attempting to access cannot be displayed because it is either deleted or your security privileges prevent access. Id {0} and Type {1}.";
                case "LegitimateRelationshipNoInvolvement": return "You must have a current involvement with a legitimate relationship in order to view the data. Id {0} and Type {1}.";
                case "RecordNotValidForUpdate": return "Provided record is not valid for update.";
                case "RecordUpdateExceedNumberPermitted": return "Same record has been updated more than 8 times in the same transaction. Please review workflows/plugins. Id {0} and Type {1}.";
                case "DuplicateDataViewExistInCondition": return "Same data view exist multiple times in query.";
                case "InvalidParameters": return "Invalid parameters.";
                case "CustomizationsNotAvailable": return "Customization feature is not available in this version.";
                case "ProvideAlphaNumericUnderScoreValue": return "Please provide alphanumeric or alphanumeric with underscore value for {0}.";
                // Takes one slot for the address; the trailing sentence refers to a link that is
                // not part of the returned text.
                case "AccountEmailNotVerified": return "Your account has not yet been verified. A verification email was sent to {0} when your account was created. Click the following link to resend the email.";
                case "AccountNotApproved": return "Your account status is {0}.";
                case "InvalidPin": return "Please provide a valid PIN.";
                case "InvalidPinRecord": return "PIN record not found. Please login again";
                case "InvalidPinExpired": return "PIN you have entered has expired. Please login again.";
                case "InvalidPinMaxAttemptReached": return "Maximum number of invalid attempt reached for PIN. Please login again.";
                case "PortalSecurityTokenExpired": return "The security token for this operation has expired.";
                // {0} follows the period with no space, so any separator must come from the
                // caller's argument.
                case "InValidPortalSecurityToken": return "Invalid security token.{0}";
                case "PortalDuplicateUsername": return "User with same email address exist.";
                // Same text as RecordNotFound without the id and type suffix, for callers with
                // nothing to format.
                case "RecordNotFoundNoArguments": return "The record you are attempting to access cannot be displayed because it is either deleted or your security privileges prevent access.";
                case "NoEditRecordInReadOnlyMode": return "The record you are attempting to update is in readonly mode.";
                case "RouteNotFound": return "The requested route was not found or you do not have access for this route. {0}";
                case "AssessmentRowAtZeroPositionDeletionError": return "The requested row cannot be removed.";
                // The single quotes are literal characters around the website name and need no
                // escaping in composite format.
                case "WebsiteNotFound": return "Could not find website '{0}'";
                case "WebsiteSamlLoginWrongAuthType": return "Website '{0}' is not configured for Saml authentication";
                case "UnauthorisedAccess": return "You are not authorized to access this area. If you have any questions, please contact the system administrator.";
                // {0} is the minimum age in days, shown after "is" and before "days".
                case "MinimumPasswordAgeNotReached": return "Password change requested too soon. The minimum password age is {0} days.";
                case "AntiForgeryToken": return "The provided anti-forgery token is invalid";
                case "InvalidPicklistValue": return "Please provide a valid picklist value for {0}.";
                case "InvalidReferenceValue": return "Please provide a valid reference value for {0}.";
                case "InvalidFieldForAPICreate": return "{0} is not valid for create operation.";
                case "InvalidFieldForAPIUpdate": return "{0} is not valid for update operation.";
                // Last known code; anything below this point is reached only by codes not listed
                // in the switch.
                case "DataViewNotFound": return "Unable to find the requested data view {0}.";

            }

            // Any unmatched key, including a miscased or null one, yields this generic text.
            // Because it has no placeholders, formatting it never throws, but any supplied
            // arguments are silently dropped.
            return "Error occurred. Please contact system administrator.";
        }
    }
}
