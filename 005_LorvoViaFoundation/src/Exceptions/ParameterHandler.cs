using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SystemError = LorvoVia.Foundation.Enums.ErrorCode;

namespace LorvoVia.Foundation.Exceptions
{
    /// <summary>
    /// Parameter Exceptions
    /// </summary>
    public static class ParameterHandler
    {
        /// <summary>
        /// Throws the exception if the parameter has value greater than max value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="maxValue">The maximum value.</param>
        public static void ThrowIfGreaterThan(int value, string parameterName, string source, int maxValue)
        {
            // Only values strictly above maxValue fail, so value equal to maxValue passes. For
            // example, with maxValue 10, 10 is accepted and 11 throws.
            if (value > maxValue)
            {
                // The message template takes maxValue as {0} and the parameter name as {1}, so the
                // argument order here must match the ProvideValueLessOrEqual text.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValueLessOrEqual.ToString()),
                                                    maxValue, parameterName);
                // The error code string passed here must be the same enum name used to look up the
                // message, so callers can match on the code while users see the formatted text.
                throw new TorroVoException(SystemError.ProvideValueLessOrEqual.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is null or empty.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfEmpty(string value, string parameterName, string source = null)
        {
            // IsEmpty is an extension method called on the value, so it runs even when value is
            // null and treats null as empty here.
            if (value.IsEmpty())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideNonEmpty.ToString()), parameterName);
                // The inner ArgumentException carries the parameter name so that code catching the
                // inner exception can see which argument failed.
                throw new TorroVoException(SystemError.ProvideNonEmpty.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if parameter is not between the specified min and max values.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="minValue">The minimum value.</param>
        /// <param name="maxValue">The maximum value.</param>
        public static void ThrowIfNotBetween(int value, string parameterName, string source, int minValue, int maxValue)
        {
            // Both bounds are inclusive. With min 1 and max 5, the values 1 and 5 pass, while 0
            // and 6 throw.
            if (value < minValue || value > maxValue)
            {
                // The template order is min as {0}, max as {1} and the name as {2}. Swapping these
                // arguments would print the range backwards.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValueBetween.ToString()),
                                                                            minValue, maxValue, parameterName);
                throw new TorroVoException(SystemError.ProvideValueBetween.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if parameter is not between the specified min and max values.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="minValue">The minimum value.</param>
        /// <param name="maxValue">The maximum value.</param>
        public static void ThrowIfNotBetween(decimal value, string parameterName, string source, decimal minValue, decimal maxValue)
        {
            // This is the decimal version with the same inclusive bounds. For example, with 0.5 to
            // 1.5, the value 1.5 passes and 1.51 throws.
            if (value < minValue || value > maxValue)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValueBetween.ToString()),
                                                                            minValue, maxValue, parameterName);
                throw new TorroVoException(SystemError.ProvideValueBetween.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }


        /// <summary>
        /// Throws the exception if the parameter value is negative.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNegative(int value, string parameterName, string source)
        {
            // Zero is allowed here, and only values below zero fail. Use ThrowIfNotPositive when
            // zero must also be rejected.
            if (value < 0)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValueGreaterOrEqualZero.ToString()),
                                                   parameterName);
                throw new TorroVoException(SystemError.ProvideValueGreaterOrEqualZero.ToString(), internalMessage, source, ExceptionCategory.Error,
                        ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is null or not positive.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotPositive(int? value, string parameterName, string source)
        {
            // A null value becomes 0 and is then rejected as not positive, so null and zero give
            // the same error.
            ThrowIfNotPositive(value.GetValueOrDefault(0), parameterName, source);
        }

        /// <summary>
        /// Throws the exception if the parameter value is not positive.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotPositive(int value, string parameterName, string source)
        {
            // Zero fails here, unlike in ThrowIfNegative.
            if (value <= 0)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValueGreaterThanZero.ToString()),
                                                                            parameterName);
                throw new TorroVoException(SystemError.ProvideValueGreaterThanZero.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is null.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNull(object value, string parameterName, string source = null)
        {
            if (value == null)
            {
                // This is the only check that uses GetFormattedMessage. For a single argument it
                // gives the same result as string.Format on GetMessage.
                var internalMessage = SystemErrors.GetFormattedMessage(SystemError.ProvideNonNullValue.ToString(), parameterName);
                // ArgumentNullException takes the parameter name first and the message second,
                // which is the reverse order of ArgumentException.
                throw new TorroVoException(SystemError.ProvideNonNullValue.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentNullException(parameterName, internalMessage));
            }
        }
        /// <summary>
        /// Throws the exception if the parameter value is not null.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotNull(object value, string parameterName, string source)
        {
            if (value != null)
            {
                // The inner exception is an ArgumentNullException even though this check fails
                // when the value is present.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideNullValue.ToString()),
                                                    parameterName);
                throw new TorroVoException(SystemError.ProvideNullValue.ToString(), internalMessage, source, ExceptionCategory.Error,
                        ExceptionSeverity.Normal, new ArgumentNullException(parameterName, internalMessage));
            }
        }
        /// <summary>
        /// Throws the exception if the parameter length exceeds the specified
        /// maxlength value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="maxlength">The maxlength.</param>
        public static void ThrowIfMaxLengthExceed(string value, string parameterName, string source, int maxlength)
        {
            // Null or empty values pass this check. Callers that also need a value must call
            // ThrowIfEmpty separately.
            if (value.IsEmpty())
            {
                return;
            }
            // The length is measured after trimming, so leading and trailing spaces do not count.
            // For example, "  abc  " counts as 3 characters.
            if (value.Trim().Length > maxlength)
            {
                // The template puts the name as {0}, the limit as {1} and the full untrimmed value
                // as {2}, so the message repeats what was supplied.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.MaxLengthExceed.ToString()),
                                                    parameterName, maxlength, value);
                throw new TorroVoException(SystemError.MaxLengthExceed.ToString(), internalMessage, source, ExceptionCategory.Error,
                          ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter is empty or shorter than the specified
        /// minlength value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="minlength">The minlength.</param>
        public static void ThrowIfNotMinRequiredLength(string value, string parameterName, string source, int minlength)
        {
            // The IsEmpty test runs first so that Trim is never called on null. Length is measured
            // after trimming, so "  a " with minlength 2 fails.
            if (value.IsEmpty() || value.Trim().Length < minlength)
            {
                // The template puts the minimum length as {0} and the parameter name as {1}.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.NotMinRequiredLength.ToString()),
                                                    minlength, parameterName);
                throw new TorroVoException(SystemError.NotMinRequiredLength.ToString(), internalMessage, source, ExceptionCategory.Error,
                          ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is not null or empty.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotEmpty(string value, string parameterName, string source)
        {
            // This is the inverse of ThrowIfEmpty: any non-empty value throws, and null passes.
            if (value.IsNotEmpty())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideEmptyString.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideEmptyString.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is empty GUID.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfGuidEmpty(Guid? value, string parameterName, string source)
        {
            // A null value falls back to Guid.Empty and is then rejected, so null and the empty
            // GUID give the same error.
            ThrowIfGuidEmpty(value.GetValueOrDefault(), parameterName, source);
        }

        /// <summary>
        /// Throws the exception if the parameter value is empty GUID.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfGuidEmpty(Guid value, string parameterName, string source)
        {
            if (value == Guid.Empty)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideNonEmptyGuidValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideNonEmptyGuidValue.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws error if field name does not end with Id.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfInvalidLookupFieldName(string value, string parameterName, string source)
        {
            // EndsWith is an instance call, so a null value throws NullReferenceException here
            // rather than the domain error. The match ignores case, so "OwnerID" and "ownerid"
            // both pass.
            if (!value.EndsWith("Id", StringComparison.InvariantCultureIgnoreCase))
            {
                // The message template receives the value itself, not the parameter name.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidLookupFieldName.ToString()), value);
                throw new TorroVoException(SystemError.InvalidLookupFieldName.ToString(), internalMessage, source,
                    ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter is not alphabets only.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotAlpha(string value, string parameterName, string source)
        {
            // An empty or null value passes, and only non-empty input is tested for letters only.
            // The same rule holds for the character-set checks that follow.
            if (value.IsNotEmpty() && !value.IsAlpha())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideAlphaValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideAlphaValue.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the paramters is not alphabates,
        /// digits and underscore only.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotAlphaNumericUnderScore(string value, string parameterName, string source)
        {
            if (value.IsNotEmpty() && !value.IsAlphaNumericUnderScore())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideAlphaNumericUnderScoreValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideAlphaNumericUnderScoreValue.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the paramters is not alphabates and
        /// digits and underscore only. Name cannot start with a number.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotValidDBObjectName(string value, string parameterName, string source)
        {
            // This does the same test as ThrowIfInvalidDatabaseObjectName and uses the same error
            // code.
            if (value.IsNotEmpty() && !value.IsValidDBObjectName())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidDBObjectName.ToString()), parameterName);
                throw new TorroVoException(SystemError.InvalidDBObjectName.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }


        /// <summary>
        /// Throws the exception if the paramters is used field name.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfSystemUsedFieldName(string value, string parameterName, string source)
        {
            // The names are listed in lower case because the input is lowered before comparison.
            // Any new entry must also be lower case, or it will never match.
            var values = new[] {
                "inactive",
                "id",
                "businessobjectname",
                "primarykeyname",
                "createdbyname",
                "modifiedbyname",
                "orderby",
                "owningbusinessunitid",
                "importcreatesequence",
                "importupdatesequence",
                "modifiedon",
                "modifiedby",
                "ownerid",
                "masterid",
                "datarestrictionid",
                "tenantid"
            };

            // ToLower uses the current culture, so the lowered text can differ between cultures
            // for some letters.
            if (value.IsNotEmpty() && values.Contains(value.ToLower()))
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.SystemUsedFieldName.ToString()), parameterName);
                throw new TorroVoException(SystemError.SystemUsedFieldName.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }


        /// <summary>
        /// Throws the exception that the field is not valid for an index.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowInvalidIndexFieldName(string parameterName, string source)
        {
            // This method throws every time it is called. Callers decide themselves when a field
            // is invalid for an index.
            var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidIndexFieldName.ToString()), parameterName);
            throw new TorroVoException(SystemError.InvalidIndexFieldName.ToString(), internalMessage, source,
                ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
        }



        /// <summary>
        /// Throws the exception if the parameter is not alphanumerica only.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotAlphaNumericName(string value, string parameterName, string source)
        {
            if (value.IsNotEmpty() && !value.IsAlphaNumericName())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideAlphaNumericValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideAlphaNumericValue.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is not of specified enum type.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="enumType">Type of the enum.</param>
        public static void ThrowIfInValidEnumValue(int? value, string parameterName, string source, Type enumType)
        {
            // A null value is checked as 0, so it passes only if the enum defines a member with
            // the value 0.
            ThrowIfInValidEnumValue(value.GetValueOrDefault(), parameterName, source, enumType);
        }

        /// <summary>
        /// Throws the exception if the parameter value is not of specified enum type.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="enumType">Type of the enum.</param>
        public static void ThrowIfInValidEnumValue(int value, string parameterName, string source, Type enumType)
        {
            // Each enum value is cast to int during the loop, so enumType must have an
            // int-compatible underlying type, or the cast fails at run time. A value that appears
            // in no defined member falls through to the throw.
            foreach (int item in Enum.GetValues(enumType))
            {
                if (value == item)
                    return;
            }

            var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideValidEnumValue.ToString()),
                                                                        parameterName);
            throw new TorroVoException(SystemError.ProvideValidEnumValue.ToString(), internalMessage, source, ExceptionCategory.Error,
                ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
        }

        /// <summary>
        /// Throws the exception if the parameter value is true.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfTrue(bool value, string parameterName, string source)
        {
            if (value)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideFalseValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideFalseValue.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the parameter value is false.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfFalse(bool value, string parameterName, string source)
        {
            if (!value)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ProvideTrueValue.ToString()), parameterName);
                throw new TorroVoException(SystemError.ProvideTrueValue.ToString(), internalMessage, source,
                    ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if list does not contain string value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="allowedValues">The allowed values.</param>
        public static void ThrowIfNotInList(string value, string parameterName, string source, List<string> allowedValues)
        {
            // FirstOrDefault returns null when nothing matches, and IsEmpty treats that null as
            // not found. The match ignores case, so "PDF" matches "pdf". The code assumes
            // allowedValues holds no null entries, because x.Equals would fail on one.
            if (allowedValues.FirstOrDefault(x => x.Equals(value, StringComparison.OrdinalIgnoreCase)).IsEmpty())
            {
                // This uses the file-extension message and lists every allowed value joined by
                // commas, such as "pdf,doc", whatever kind of list it is.
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.FileNotValid.ToString()), String.Join(",", allowedValues));
                throw new TorroVoException(SystemError.FileNotValid.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if list does not contain string value from the list.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        /// <param name="allowedValues">The allowed values.</param>
        public static void ThrowIfNotInList(List<string> values, string parameterName, string source, List<string> allowedValues)
        {
            // The first value that is not allowed throws, and later values are not checked. An
            // empty values list passes.
            foreach (var value in values)
            {
                if (allowedValues.FirstOrDefault(x => x.Equals(value, StringComparison.OrdinalIgnoreCase)).IsEmpty())
                {
                    var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.FileNotValid.ToString()), String.Join(",", allowedValues));
                    throw new TorroVoException(SystemError.FileNotValid.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
                }
            }
        }

        /// <summary>
        /// Throws the exception if not valid file extensions.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotValidFileExtension(List<string> values, string parameterName, string source)
        {
            foreach (var value in values)
            {
                // This runs the same general file-type test as the audio and video variants below.
                if (FileHelper.IsValidFileType(value) == false)
                {
                    // The InvalidFileType message has no placeholders, so nothing is formatted
                    // into it.
                    var internalMessage = string.Format(SystemErrors.GetMessage(
                          SystemError.InvalidFileType.ToString()));
                    throw new TorroVoException(SystemError.InvalidFileType.ToString(), internalMessage, source,
                        ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
                }
            }
        }

        /// <summary>
        /// Throws the exception if not valid audio file extensions.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotValidAudioFileExtension(List<string> values, string parameterName, string source)
        {
            foreach (var value in values)
            {
                if (FileHelper.IsValidFileType(value) == false)
                {
                    var internalMessage = string.Format(SystemErrors.GetMessage(
                            SystemError.InvalidFileType.ToString()));
                    throw new TorroVoException(SystemError.InvalidFileType.ToString(), internalMessage, source,
                        ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
                }
            }
        }

        /// <summary>
        /// Throws exception if not valid video file extension.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotValidVideoFileExtension(List<string> values, string parameterName, string source)
        {
            foreach (var value in values)
            {
                if (FileHelper.IsValidFileType(value) == false)
                {
                    var internalMessage = string.Format(SystemErrors.GetMessage(
                         SystemError.InvalidFileType.ToString()));
                    throw new TorroVoException(SystemError.InvalidFileType.ToString(), internalMessage, source,
                        ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentOutOfRangeException(internalMessage, value, parameterName));
                }
            }
        }
        /// <summary>
        /// Throws the exception if the object is not decimal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotDecimal(object value, string parameterName, string source)
        {
            // value.ToString() is called before any null check, so a null value throws
            // NullReferenceException instead of the domain error. An object whose ToString is
            // empty passes this check.
            if (value.ToString().IsNotEmpty() && !value.ToString().IsDecimal())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidFieldType.ToString()),
                                                                            parameterName);
                throw new TorroVoException(SystemError.InvalidFieldType.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the value is not numeric.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>

        public static void ThrowIfNotNumeric(object value, string parameterName, string source)
        {
            // This works like ThrowIfNotDecimal but uses IsNumeric, and it reports the same
            // InvalidFieldType code.
            if (value.ToString().IsNotEmpty() && !value.ToString().IsNumeric())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidFieldType.ToString()),
                                                                            parameterName);
                throw new TorroVoException(SystemError.InvalidFieldType.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the object is not boolean.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfNotBoolean(object value, string parameterName, string source)
        {
            // This tests the ToString text of the object, so a non-bool object passes whenever its
            // text satisfies IsBoolean.
            if (value.ToString().IsNotEmpty() && !value.ToString().IsBoolean())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidFieldType.ToString()),
                                                    parameterName);
                throw new TorroVoException(SystemError.InvalidFieldType.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }

        /// <summary>
        /// Throws the exception if the two GUID values are equal.
        /// </summary>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <param name="parameter1Name">Name of the parameter.</param>
        /// <param name="parameter2Name">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfEqual(Guid value1, Guid value2, string parameter1Name, string parameter2Name, string source)
        {
            // Two Guid.Empty values count as equal and throw.
            if (value1 == value2)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.ValuesCannotBeEqual.ToString()),
                                                    parameter1Name, parameter2Name);
                // Only the first parameter name is attached to the inner exception.
                throw new TorroVoException(SystemError.ValuesCannotBeEqual.ToString(), internalMessage, source, ExceptionCategory.Error,
                    ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameter1Name));
            }
        }

        /// <summary>
        /// Throws the exception if the value does not match the regular expression.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter1Name">Name of the parameter1.</param>
        /// <param name="parameter2Name">Name of the parameter2.</param>
        /// <param name="regex">The regex.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfRegexIncorrect(string value, string parameter1Name, string parameter2Name, string regex, string source)
        {
            // Regex.Match succeeds on a match anywhere in the string, so the pattern needs anchors
            // such as ^ and $ to require the whole value. A null value or a null pattern throws
            // ArgumentNullException here.
            Match match = Regex.Match(value, regex);
            if (!match.Success)
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidRegularExpresion.ToString()),
                                                    parameter1Name, parameter2Name);
                // The inner ArgumentException is given the value itself in its parameter-name
                // slot.
                throw new TorroVoException(SystemError.InvalidRegularExpresion.ToString(), internalMessage, source, ExceptionCategory.Error,
                      ExceptionSeverity.Normal, new ArgumentException(internalMessage, value));
            }
        }

        /// <summary>
        /// Throws the exception if the paramters is not a valid database object name.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="source">The source.</param>
        public static void ThrowIfInvalidDatabaseObjectName(string value, string parameterName, string source)
        {
            // This has the same behaviour and error code as ThrowIfNotValidDBObjectName.
            if (value.IsNotEmpty() && !value.IsValidDBObjectName())
            {
                var internalMessage = string.Format(SystemErrors.GetMessage(SystemError.InvalidDBObjectName.ToString()), parameterName);
                throw new TorroVoException(SystemError.InvalidDBObjectName.ToString(), internalMessage, source, ExceptionCategory.Error, ExceptionSeverity.Normal, new ArgumentException(internalMessage, parameterName));
            }
        }
    }

}
