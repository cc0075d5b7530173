/*
 * Defines the application exception that carries an error code, a source, a category and a
 * severity on top of the message. Every constructor chains down to the six-argument one. Messages
 * come either directly from the caller or from SystemErrors templates looked up by error code, and
 * most factories fill numbered placeholders with string.Format. The Throw* factories return the
 * exception instead of throwing it, so the caller must write `throw`. ToFaultException flattens an
 * instance into a FaultException for service boundaries, and ToApiErrorResponse flattens it into a
 * BaseApiResponse.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;

namespace LorvoVia.Foundation.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class TorroVoException : Exception
    {
        /// <summary>
        /// Message-only constructors use the code "UnknownError", an empty source and the Warning
        /// category.
        /// </summary>
        public TorroVoException(string message) : this("UnknownError", message, "", ExceptionCategory.Warning, ExceptionSeverity.Normal, null)
        {
        }

        public TorroVoException(string message, Exception innerException) : this("UnknownError", message, "", ExceptionCategory.Warning, ExceptionSeverity.Normal, innerException)
        {
        }

        public TorroVoException(string message, ExceptionCategory category) : this("UnknownError", message, "", category, ExceptionSeverity.Normal, null)
        {
        }

        /// <summary>
        /// Reads ex.Message before the base constructor runs, so a null ex fails here; the category
        /// becomes Error and ex is kept as InnerException.
        /// </summary>
        public TorroVoException(Exception ex, string source) : this("UnknownError", ex.Message, source, ExceptionCategory.Error, ExceptionSeverity.Normal, ex)
        {
        }

        /// <summary>
        /// The message text comes from SystemErrors by error code, not from the caller.
        /// </summary>
        public TorroVoException(string errorCode, string source, ExceptionCategory category, ExceptionSeverity severity) : this(errorCode, SystemErrors.GetMessage(errorCode), source, category, severity, null)
        {
        }

        public TorroVoException(string errorCode, string source, ExceptionCategory category, ExceptionSeverity severity, Exception innerException) : this(errorCode, SystemErrors.GetMessage(errorCode), source, category, severity, innerException)
        {
        }

        public TorroVoException(string errorCode, string message, string source, ExceptionCategory category) : this(errorCode, message, source, category, ExceptionSeverity.Normal, null)
        {
        }

        public TorroVoException(string errorCode, string message) : this(errorCode, message, "", ExceptionCategory.Error, ExceptionSeverity.Normal, null)
        {
        }

        public TorroVoException(string errorCode, string message, string source) : this(errorCode, message, source, ExceptionCategory.Error, ExceptionSeverity.Normal, null)
        {
        }

        public TorroVoException(string errorCode, string message, string source, Exception innerException) : this(errorCode, message, source, ExceptionCategory.Error, ExceptionSeverity.Normal, innerException)
        {
        }

        /// <summary>
        /// Every other constructor ends here; message and innerException go to the base Exception.
        /// </summary>
        public TorroVoException(string errorCode, string message, string source, ExceptionCategory category, ExceptionSeverity severity, Exception innerException) : base(message, innerException)
        {
            // Overwrites Exception.Source, which would otherwise be filled from the throwing
            // assembly.
            Source = source;
            Category = category;
            Severity = severity;
            ErrorCode = errorCode;
        }

        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public ExceptionCategory Category { get; private set; }

        [DataMember]
        public ExceptionSeverity Severity { get; private set; }

        [DataMember]
        public bool? InvalidAccessToken { get; set; }
        /// <summary>
        /// Has no DataMember attribute and is not copied by ToFaultException, so it never leaves
        /// the process.
        /// </summary>
        public string ErrorLog { get; set; }

        /// <summary>
        /// Severity, ErrorLog, the stack trace and the inner exception's own details are dropped;
        /// only the inner exception's message survives.
        /// </summary>
        public FaultException ToFaultException()
        {
            var faultException = new FaultException
            {
                Message = Message,
                Category = Category,
                ErrorCode = ErrorCode,
                Source = Source
            };
            if (InnerException != null)
            {
                faultException.InnerExceptionMessage = InnerException.Message;
            }

            // An exact, case-sensitive match on one of these three codes marks the fault as a
            // token problem; for any other code InvalidAccessToken stays null on the fault.
            if (ErrorCode == "InvalidAccessToken" || ErrorCode == "InValidSecurityToken" || ErrorCode == "SecurityTokenExpired")
            {
                faultException.InvalidAccessToken = true;
            }

            return faultException;
        }

        /// <summary>
        /// SystemErrors formats the template for errorCode with args, and the result is raised with
        /// the Error category and an empty source.
        /// </summary>
        public static TorroVoException Create(string errorCode, params object[] args)
        {
            var message = SystemErrors.GetFormattedMessage(errorCode, args);
            return new TorroVoException(errorCode, message, "", ExceptionCategory.Error);
        }

        /// <summary>
        /// An empty or null message falls back to the SystemErrors template; a supplied message is
        /// formatted only when args exist, so "Item {0}" with args ["A"] gives "Item A", and with
        /// no args it stays literal.
        /// </summary>
        public static TorroVoException CreateWithMessage(string errorCode, string message, params object[] args)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = SystemErrors.GetFormattedMessage(errorCode, args);
            }
            else if (args != null && args.Length > 0)
            {
                message = string.Format(message, args);
            }

            return new TorroVoException(errorCode, message, "", ExceptionCategory.Error);
        }

        /// <summary>
        /// Sets no InvalidAccessToken, unlike the FaultException version of this method.
        /// </summary>
        public BaseApiResponse ToApiErrorResponse()
        {
            var response = new BaseApiResponse
            {
                Error = Message,
                ErrorCode = ErrorCode,
            };

            return response;
        }

        /// <summary>
        /// Key names join with " AND " into slot 1 and objectName fills slot 0, so
        /// ["Code","Region"] yields "Code AND Region"; the code and message describe a unique-key
        /// clash.
        /// </summary>
        public static TorroVoException ThrowUniqueKeyViolation(string sourceName, string objectName, params string[] keyNames)
        {
            var message = string.Format(SystemErrors.GetMessage("ObjectWithUniqueKeyExist"), objectName, string.Join(" AND ", keyNames));
            return new TorroVoException("ObjectWithUniqueKeyExist", message, sourceName, ExceptionCategory.Warning);
        }

        /// <summary>
        /// Creation and update validation both use the code "FieldNotValid", so the code alone
        /// cannot tell them apart.
        /// </summary>
        public static TorroVoException ThrowObjectCreationValidationFailure(string sourceName, string objectName, string validationMessage)
        {
            {
                var message = string.Format(SystemErrors.GetMessage("FieldNotValid"), objectName, validationMessage);
                return new TorroVoException("FieldNotValid", message, sourceName, ExceptionCategory.Warning);
            }
        }

        public static TorroVoException ThrowObjectUpdateValidationFailure(string sourceName, string objectName, string validationMessage)
        {
            {
                var message = string.Format(SystemErrors.GetMessage("FieldNotValid"), objectName, validationMessage);
                return new TorroVoException("FieldNotValid", message, sourceName, ExceptionCategory.Warning);
            }
        }
        /// <summary>
        /// ex is kept as InnerException so that ToFaultException can forward its message.
        /// </summary>
        public static TorroVoException ThrowObjectCreationFaliure(string sourceName, string objectName, Exception ex)
        {
            var message = string.Format(SystemErrors.GetMessage("UnableToCreate"), objectName);
            return new TorroVoException("UnableToCreate", message, sourceName, ExceptionCategory.Warning, ExceptionSeverity.Normal, ex);
        }

        /// <summary>
        /// Delegates to the overload with a null inner exception.
        /// </summary>
        public static TorroVoException ThrowObjectDeletionFaliure(string sourceName, string objectName)
        {
            return ThrowObjectDeletionFaliure(sourceName, objectName, null);
        }

        public static TorroVoException ThrowObjectDeletionFaliure(string sourceName, string objectName, Exception ex)
        {
            var message = string.Format(SystemErrors.GetMessage("UnableToDelete"), objectName);
            return new TorroVoException("UnableToDelete", message, sourceName, ExceptionCategory.Warning, ExceptionSeverity.Normal, ex);
        }

        public static TorroVoException ThrowObjectUpdateFaliure(string sourceName, string objectName, Exception ex)
        {
            var message = string.Format(SystemErrors.GetMessage("UnableToUpdate"), objectName);
            return new TorroVoException("UnableToUpdate", message, sourceName, ExceptionCategory.Warning, ExceptionSeverity.Normal, ex);
        }

        /// <summary>
        /// The Guid fills slot 1 in its default string form; the string overload below uses the
        /// same code and template with a name instead.
        /// </summary>
        public static TorroVoException ThrowObjectNotFound(string sourceName, string objectName, Guid id)
        {
            var message = string.Format(SystemErrors.GetMessage("ObjectWithIdDoesNotExist"), objectName, id);
            return new TorroVoException("ObjectWithIdDoesNotExist", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowObjectNotFound(string sourceName, string objectName, string name)
        {
            var message = string.Format(SystemErrors.GetMessage("ObjectWithIdDoesNotExist"), objectName, name);
            return new TorroVoException("ObjectWithIdDoesNotExist", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowProductCustomizationViolation(string sourceName, string objectName)
        {
            var message = string.Format(SystemErrors.GetMessage("ProductNotCustomizable"), objectName);
            return new TorroVoException("ProductNotCustomizable", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowSystemCreatedComponentViolation(string sourceName, string objectName)
        {
            var message = string.Format(SystemErrors.GetMessage("SystemCreatedComponent"), objectName);
            return new TorroVoException("SystemCreatedComponent", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowInternalObjectCustomizationViolation(string sourceName, string objectName)
        {
            var message = string.Format(SystemErrors.GetMessage("ObjectNotCustomizable"), objectName);
            return new TorroVoException("ObjectNotCustomizable", message, sourceName, ExceptionCategory.Warning);
        }

        /// <summary>
        /// name goes to slot 0 and tableName to slot 1, the reverse of the parameter order; the two
        /// field lookups below do the same.
        /// </summary>
        public static TorroVoException ThrowPrimaryKeyNotFound(string sourceName, string tableName, string name)
        {
            var message = string.Format(SystemErrors.GetMessage("PrimaryKeyDoesNotExist"), name, tableName);
            return new TorroVoException("PrimaryKeyDoesNotExist", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowTitleFieldNotFound(string sourceName, string tableName, string name)
        {
            var message = string.Format(SystemErrors.GetMessage("TitleFieldDoesNotExist"), name, tableName);
            return new TorroVoException("TitleFieldDoesNotExist", message, sourceName, ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowFieldNotFound(string sourceName, string tableName, string name)
        {
            var message = string.Format(SystemErrors.GetMessage("FieldDoesNotExist"), name, tableName);
            return new TorroVoException("FieldDoesNotExist", message, sourceName, ExceptionCategory.Warning);
        }
        /// <summary>
        /// The authentication failures all report the source "Authenticate" and the Warning
        /// category.
        /// </summary>
        public static TorroVoException ThrowAccountLocked()
        {
            var message = SystemErrors.GetMessage("AccountLocked");
            return new TorroVoException("AccountLocked", message, "Authenticate", ExceptionCategory.Warning);
        }
        public static TorroVoException ThrowAuthenticationFailed()
        {
            var message = SystemErrors.GetMessage("AuthenticationFailed");
            return new TorroVoException("AuthenticationFailed", message, "Authenticate", ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowNoMFAEmailRegistered()
        {
            var message = SystemErrors.GetMessage("NoMFAEmailRegistered");
            return new TorroVoException("NoMFAEmailRegistered", message, "Authenticate", ExceptionCategory.Warning);
        }

        /// <summary>
        /// timePeriod is passed to SystemErrors.GetFormattedMessage to fill the lockdown template.
        /// </summary>
        public static TorroVoException ThrowFailedPasswordAccountLockDownPeriod(long timePeriod)
        {
            var message = SystemErrors.GetFormattedMessage("MaxFailedPasswordAccountLockDownPeriod",timePeriod);
            return new TorroVoException("MaxFailedPasswordAccountLockDownPeriod", message, "Authenticate", ExceptionCategory.Warning);
        }

        public static TorroVoException ThrowAccountInactive()
        {
            var message = SystemErrors.GetMessage("AuthenticationFailedInactiveAccount");
            return new TorroVoException("AuthenticationFailedInactiveAccount", message, "Authenticate", ExceptionCategory.Warning);
        }

        /// <summary>
        /// The access failures report the source "AccessViolation".
        /// </summary>
        public static TorroVoException ThrowUnauthorisedAccess()
        {
            var message = SystemErrors.GetMessage("UnauthorisedAccess");
            return new TorroVoException("UnauthorisedAccess", message, "AccessViolation", ExceptionCategory.Warning);
        }
        /// <summary>
        /// The object name fills slot 0 of the "NoViewAccess" template.
        /// </summary>
        public static TorroVoException ThrowNoViewAccess(string businessObjectName)
        {
            var message = string.Format(SystemErrors.GetMessage("NoViewAccess"), businessObjectName);
            return new TorroVoException("NoViewAccess", message, "AccessViolation", ExceptionCategory.Warning);
        }
        /// <summary>
        /// Slot 0 takes the object name and slot 1 takes the Guid of the record that was refused.
        /// </summary>
        public static TorroVoException ThrowNoEditAccess(string businessObjectName, Guid id)
        {
            var message = string.Format(SystemErrors.GetMessage("NoEditAccess"), businessObjectName, id);
            return new TorroVoException("NoEditAccess", message, "AccessViolation", ExceptionCategory.Warning);
        }
        /// <summary>
        /// This one is tagged with the code "ApiAuthenticationFailed", separate from the code used
        /// for user sign-in failures.
        /// </summary>
        public static TorroVoException ThrowApiAuthenticationFailed()
        {
            var message = SystemErrors.GetMessage("ApiAuthenticationFailed");
            return new TorroVoException("ApiAuthenticationFailed", message, "Authenticate", ExceptionCategory.Warning);
        }
    }
}
