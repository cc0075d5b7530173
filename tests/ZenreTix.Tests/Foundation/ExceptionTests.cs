/*
 * Pins down TorroVoException: how its constructors fill the code, message, source, category and
 * severity, how its factory methods fill each code's message template from SystemErrors, and how
 * it converts to and from FaultException and an API error response. It also checks the
 * ParameterHandler guards, at their boundaries and in their rejected cases. The factory and guard
 * cases are tables of a delegate plus the expected code and message, fed to theories, so a new
 * case is one more row. Messages are compared as exact strings, so any change to a template's
 * wording fails here.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZenreTix.Tests.Foundation
{
    public class ExceptionTests
    {
        /// <summary>
        /// A fixed id, so the expected messages can include the same value the factories receive.
        /// </summary>
        private static readonly Guid Id = new Guid("6f1c2a44-0b7e-4d2a-9a51-3c0f0e8d1b22");

        [Fact]
        public void ErrorCodeConstructorTakesItsMessageFromSystemErrors()
        {
            // With this constructor the message is looked up from the code; the remaining
            // arguments go to Source, Category and Severity.
            var ex = new TorroVoException("AccountLocked", "Authenticate", ExceptionCategory.Warning, ExceptionSeverity.High);

            Assert.Equal("Your account is locked. Please contact your system administrator.", ex.Message);
            Assert.Equal("AccountLocked", ex.ErrorCode);
            Assert.Equal("Authenticate", ex.Source);
            Assert.Equal(ExceptionCategory.Warning, ex.Category);
            Assert.Equal(ExceptionSeverity.High, ex.Severity);
        }

        [Fact]
        public void MessageOnlyAndWrappingConstructorsDefaultDifferently()
        {
            var plain = new TorroVoException("boom");
            var cause = new TimeoutException("late");
            var wrapped = new TorroVoException(cause, "Sync");

            // The message-only constructor defaults to code UnknownError, category Warning,
            // severity Normal and an empty Source.
            Assert.Equal(("UnknownError", ExceptionCategory.Warning, ExceptionSeverity.Normal, ""),
                (plain.ErrorCode, plain.Category, plain.Severity, plain.Source));
            // The wrapping constructor uses category Error, takes its message from the cause, and
            // puts its second argument into Source.
            Assert.Equal(("UnknownError", ExceptionCategory.Error, "late", "Sync"),
                (wrapped.ErrorCode, wrapped.Category, wrapped.Message, wrapped.Source));
            Assert.Same(cause, wrapped.InnerException);
        }

        /// <summary>
        /// Each row gives the factory call, the code and the full message. For example
        /// ProvideValueBetween fills the arguments 1, 5 and "Age" in that order, an unknown code
        /// falls back to a generic message, and a null message uses the code's own template.
        /// </summary>
        public static TheoryData<Func<TorroVoException>, string, string> Factories => new TheoryData<Func<TorroVoException>, string, string>
        {
            { () => TorroVoException.ThrowUniqueKeyViolation("Svc", "Client", "Name", "Code"), "ObjectWithUniqueKeyExist", "Client with same combination already exist: Name AND Code." },
            { () => TorroVoException.ThrowObjectNotFound("Svc", "Client", Id), "ObjectWithIdDoesNotExist", $"Client with the given id {Id} does not exist." },
            { () => TorroVoException.ThrowPrimaryKeyNotFound("Svc", "Clients", "ClientId"), "PrimaryKeyDoesNotExist", "Primary key field ClientId does not exist in the given table Clients. Please make sure that the field type is uniqueidentifier." },
            { () => TorroVoException.ThrowObjectDeletionFaliure("Svc", "Client"), "UnableToDelete", "Unable to delete Client." },
            { () => TorroVoException.ThrowFailedPasswordAccountLockDownPeriod(30), "MaxFailedPasswordAccountLockDownPeriod", "Your account is locked. Please wait for 30sec before retrying." },
            { () => TorroVoException.ThrowNoEditAccess("Client", Id), "NoEditAccess", $"Unauthorized access to Edit Record Type Client with Id {Id}. If you have any questions, please contact the system administrator." },
            { () => TorroVoException.ThrowNoViewAccess("Client"), "NoViewAccess", "Unauthorized access to View Record Type Client. If you have any questions, please contact the system administrator." },
            { () => TorroVoException.Create("ProvideValueBetween", 1, 5, "Age"), "ProvideValueBetween", "Please provide value between 1 and 5 for Age." },
            { () => TorroVoException.Create("NoSuchCode", "x"), "NoSuchCode", "Error occurred. Please contact system administrator." },
            { () => TorroVoException.CreateWithMessage("InvalidPin", null), "InvalidPin", "Please provide a valid PIN." },
            { () => TorroVoException.CreateWithMessage("FieldNotValid", "Row {0} is bad", 3), "FieldNotValid", "Row 3 is bad" },
            { () => TorroVoException.CreateWithMessage("FieldNotValid", "Keep {braces}"), "FieldNotValid", "Keep {braces}" },
        };

        [Theory]
        [MemberData(nameof(Factories))]
        public void FactoryMethodsFillTheirCodesTemplate(Func<TorroVoException> create, string code, string message)
        {
            // The factories return the exception rather than throwing it, since create() is called
            // without Assert.Throws.
            var ex = create();
            Assert.Equal(code, ex.ErrorCode);
            Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void TemplateWithoutArgumentsKeepsItsPlaceholder()
        {
            // With no arguments the template comes back with {0} still in it; a null code gives
            // the UnknownError message.
            Assert.Equal("Please provide non-empty string for {0}.", SystemErrors.GetFormattedMessage("ProvideNonEmpty"));
            Assert.Equal(SystemErrors.GetMessage("UnknownError"), SystemErrors.GetMessage(null));
        }

        [Fact]
        public void FaultRoundTripAndApiResponseCarryTheError()
        {
            var ex = new TorroVoException("UnableToUpdate", "Unable to update Client.", "ClientService",
                ExceptionCategory.Warning, ExceptionSeverity.High, new Exception("db down"));

            // After the round trip the severity comes back Normal although High was set, so the
            // fault does not carry severity; the inner exception is rebuilt from its message
            // alone.
            var back = ex.ToFaultException().ToTorroVoException();
            Assert.Equal(("UnableToUpdate", "Unable to update Client.", "ClientService", ExceptionCategory.Warning, ExceptionSeverity.Normal),
                (back.ErrorCode, back.Message, back.Source, back.Category, back.Severity));
            Assert.Equal("db down", back.InnerException.Message);

            var json = JObject.Parse(ex.ToApiErrorResponse().ToJson());
            Assert.False((bool)json["Success"]);
            Assert.Equal("Unable to update Client.", (string)json["Error"]);
            Assert.Equal("UnableToUpdate", (string)json["ErrorCode"]);
            // JObject's indexer returns null only for a missing key, so this proves
            // InvalidAccessToken is left out of the JSON for codes that are not token codes.
            Assert.Null(json["InvalidAccessToken"]);
            // The camel-case form of the same response renames the properties, here to errorCode.
            Assert.Equal("UnableToUpdate", (string)JObject.Parse(ex.ToApiErrorResponse().ToJsonCamelCase())["errorCode"]);
        }

        [Theory]
        [InlineData("InvalidAccessToken", true)]
        [InlineData("InValidSecurityToken", true)]
        [InlineData("SecurityTokenExpired", true)]
        [InlineData("invalidaccesstoken", null)]
        public void TokenErrorsMarkTheFaultAndTheApiResponse(string code, bool? invalidToken)
        {
            var fault = new TorroVoException(code, "token").ToFaultException();

            Assert.Equal(invalidToken, fault.InvalidAccessToken);
            Assert.Equal(invalidToken, fault.ToApiErrorResponse().InvalidAccessToken);
            // The flag must survive every path: on the fault, on its API response and after
            // turning the fault back into an exception.
            Assert.Equal(invalidToken, fault.ToTorroVoException().InvalidAccessToken);
        }

        [Fact]
        public void PlainExceptionsBecomeUnknownErrors()
        {
            var fault = new ArgumentException("bad", new Exception("cause")).ToFaultException();

            // Any other exception becomes an UnknownError with category Error, and the inner
            // exception's message is kept in InnerExceptionMessage.
            Assert.Equal(("UnknownError", ExceptionCategory.Error, "bad", "cause"),
                (fault.ErrorCode, fault.Category, fault.Message, fault.InnerExceptionMessage));
            Assert.Null(new FaultException("x", "Code").ToTorroVoException().InnerException);
            var response = new Exception("oops").ToApiErrorResponse();
            // An API response built from a plain exception carries its message but a null
            // ErrorCode, not UnknownError.
            Assert.Equal(("oops", (string)null), (response.Error, response.ErrorCode));
        }

        [Fact]
        public void GuardClauseThrowsCodedErrorNamingTheParameter()
        {
            ParameterHandler.ThrowIfEmpty("ann", "UserName", "Login");
            var ex = Assert.Throws<TorroVoException>(() => ParameterHandler.ThrowIfEmpty("", "UserName", "Login"));

            Assert.Equal("ProvideNonEmpty", ex.ErrorCode);
            Assert.Equal("Please provide non-empty string for UserName.", ex.Message);
            Assert.Equal("Login", ex.Source);
            // The guard wraps an ArgumentException whose ParamName is the parameter's name.
            Assert.Equal("UserName", Assert.IsType<ArgumentException>(ex.InnerException).ParamName);
        }

        /// <summary>
        /// A null code means the call must not throw; a code with a null message checks only the
        /// code. Limits are inclusive (10 against a maximum of 10 passes, 11 fails). Text is
        /// trimmed before its length is checked ("  abc  " passes a maximum of 3, "  a " fails a
        /// minimum of 2). List and "Id" suffix checks ignore case. The list message joins the
        /// allowed values with a comma and no space.
        /// </summary>
        public static TheoryData<Action, string, string> Guards => new TheoryData<Action, string, string>
        {
            { () => ParameterHandler.ThrowIfGreaterThan(10, "Qty", "S", 10), null, null },
            { () => ParameterHandler.ThrowIfGreaterThan(11, "Qty", "S", 10), "ProvideValueLessOrEqual", "Please provide value less than or equal to 10 for Qty." },
            { () => ParameterHandler.ThrowIfNotBetween(1, "Rating", "S", 1, 5), null, null },
            { () => ParameterHandler.ThrowIfNotBetween(6, "Rating", "S", 1, 5), "ProvideValueBetween", "Please provide value between 1 and 5 for Rating." },
            { () => ParameterHandler.ThrowIfNotBetween(1.51m, "Dose", "S", 0.5m, 1.5m), "ProvideValueBetween", null },
            { () => ParameterHandler.ThrowIfNegative(0, "Count", "S"), null, null },
            { () => ParameterHandler.ThrowIfNegative(-1, "Count", "S"), "ProvideValueGreaterOrEqualZero", "Please provide value greater than or equal to zero for Count." },
            { () => ParameterHandler.ThrowIfNotPositive((int?)null, "Page", "S"), "ProvideValueGreaterThanZero", "Please provide value greater than zero for Page." },
            { () => ParameterHandler.ThrowIfNull(null, "Client"), "ProvideNonNullValue", "Please provide a non null value for Client." },
            { () => ParameterHandler.ThrowIfNotNull("x", "Client", "S"), "ProvideNullValue", "Please provide null value for Client." },
            { () => ParameterHandler.ThrowIfMaxLengthExceed(null, "Name", "S", 3), null, null },
            { () => ParameterHandler.ThrowIfMaxLengthExceed("  abc  ", "Name", "S", 3), null, null },
            { () => ParameterHandler.ThrowIfMaxLengthExceed("abcd", "Name", "S", 3), "MaxLengthExceed", "Name field cannot exceed 3 characters. Value Provided: abcd" },
            { () => ParameterHandler.ThrowIfNotMinRequiredLength("  a ", "Pin", "S", 2), "NotMinRequiredLength", "Please provide value greater than or equal to 2 characters for Pin." },
            { () => ParameterHandler.ThrowIfNotInList("PDF", "Ext", "S", new List<string> { "pdf", "doc" }), null, null },
            { () => ParameterHandler.ThrowIfNotInList("exe", "Ext", "S", new List<string> { "pdf", "doc" }), "FileNotValid", "Invalid file extension, only files of type pdf,doc can be uploaded." },
            { () => ParameterHandler.ThrowIfNotValidFileExtension(new List<string> { "pdf", ".docx", "ex e" }, "Ext", "S"), "InvalidFileType", "Please enter a valid file extension." },
            { () => ParameterHandler.ThrowIfInValidEnumValue((int?)null, "Category", "S", typeof(ExceptionCategory)), null, null },
            { () => ParameterHandler.ThrowIfInValidEnumValue(99, "Category", "S", typeof(ExceptionCategory)), "ProvideValidEnumValue", "Please provide valid value for Category." },
            { () => ParameterHandler.ThrowIfGuidEmpty((Guid?)null, "Id", "S"), "ProvideNonEmptyGuidValue", "Please provide non-empty GUID value for Id." },
            { () => ParameterHandler.ThrowIfEqual(Guid.Empty, Guid.Empty, "From", "To", "S"), "ValuesCannotBeEqual", "From cannot be equal to To." },
            { () => ParameterHandler.ThrowIfRegexIncorrect("12a", "Code", "Digits only.", "^[0-9]+$", "S"), "InvalidRegularExpresion", "Invalid value for Code. Digits only." },
            { () => ParameterHandler.ThrowIfNotDecimal("1.5x", "Price", "S"), "InvalidFieldType", "Invalid data for field Price." },
            { () => ParameterHandler.ThrowIfInvalidLookupFieldName("OwnerID", "Field", "S"), null, null },
            { () => ParameterHandler.ThrowIfInvalidLookupFieldName("Owner", "Field", "S"), "InvalidLookupFieldName", "Invalid field name for Owner. Reference field name should end with Id." },
            { () => ParameterHandler.ThrowIfSystemUsedFieldName("TenantId", "Field", "S"), "SystemUsedFieldName", "Invalid field name for Field. System Used field name." },
            { () => ParameterHandler.ThrowIfNotValidDBObjectName("_Table1", "Table", "S"), null, null },
            { () => ParameterHandler.ThrowIfNotValidDBObjectName("1Table", "Table", "S"), "InvalidDBObjectName", "Please provide alphanumeric or alphanumeric with underscore value for Table." },
            { () => ParameterHandler.ThrowIfNotAlpha("", "Initials", "S"), null, null },
            { () => ParameterHandler.ThrowIfNotAlpha("A1", "Initials", "S"), "ProvideAlphaValue", "Please provide alpha only value for Initials." },
        };

        [Theory]
        [MemberData(nameof(Guards))]
        public void GuardClausesAcceptBoundariesAndRejectWithCodedMessages(Action guard, string code, string message)
        {
            // Record.Exception returns null when the guard does not throw, so accepted and
            // rejected cases can share one test.
            var ex = Record.Exception(guard);
            if (code == null)
            {
                Assert.Null(ex);
                return;
            }
            var error = Assert.IsType<TorroVoException>(ex);
            Assert.Equal(code, error.ErrorCode);
            // Every guard that rejects a value must raise a TorroVoException with category Error.
            Assert.Equal(ExceptionCategory.Error, error.Category);
            if (message != null) Assert.Equal(message, error.Message);
        }
    }
}
