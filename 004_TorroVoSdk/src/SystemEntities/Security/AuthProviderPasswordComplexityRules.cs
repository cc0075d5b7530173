/*
 * Holds optional password complexity minimums, and checks a new password against them.
 * ValidateNewPassword runs the rules in a fixed order: length, uppercase, lowercase, digits, then
 * special characters. It throws on the first rule that fails. When a localized string manager is
 * supplied, that manager builds the exception; otherwise a TorroVoException is thrown with text
 * from SystemErrors. Each message property sits beside its minimum.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Exceptions;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities.Security
{
    public class AuthProviderPasswordComplexityRules
    {
        public int? MinimumLowercaseLetters { get; set; }
        public string MinimumLowercaseLettersMessage { get; set; }
        public int? MinimumPasswordLength { get; set; }
        public string MinimumPasswordLengthMessage { get; set; }
        public int? MinimumNumericCharacters { get; set; }
        public string MinimumNumericCharactersMessage { get; set; }
        public int? MinimumSpecialCharacters { get; set; }
        public string MinimumSpecialCharactersMessage { get; set; }
        public string SpecialCharactersAllowed { get; set; }
        public int? MinimumUppercaseLetters { get; set; }
        public string MinimumUppercaseLettersMessage { get; set; }

        /// <summary>
        /// A rule is checked only when its minimum has a value, and the method returns normally
        /// when every set rule passes. With every minimum null it returns without reading the
        /// password; once any minimum is set, the password must not be null. Because the method is
        /// virtual, a subclass can replace the checks.
        /// </summary>
        public virtual void ValidateNewPassword(string newPassword, ILocalizedStringManager localizedStringManager)
        {
            // Length is checked first. Example: with a minimum of 8, "Abc12!" has length 6, so the
            // method throws "NotMinRequiredLength" with 8 and "Password", and no later rule runs.
            if (MinimumPasswordLength != null && newPassword.Length < MinimumPasswordLength)
            {
                // The manager is optional. With a manager, it builds the exception from the key
                // and arguments; without one, SystemErrors formats the same key into a
                // TorroVoException.
                if (localizedStringManager != null)
                {
                    throw localizedStringManager.GetException("NotMinRequiredLength", MinimumPasswordLength, "Password");
                }
                throw new TorroVoException(SystemErrors.GetFormattedMessage("NotMinRequiredLength", MinimumPasswordLength, "Password"));
            }
            // char.IsUpper counts any Unicode uppercase letter, not only A to Z. Example:
            // "PassWord1" has 2 uppercase letters, so a minimum of 3 throws.
            if (MinimumUppercaseLetters != null && newPassword.Where(x => char.IsUpper(x)).ToList().Count < MinimumUppercaseLetters.Value)
            {
                if (localizedStringManager != null)
                {
                    throw localizedStringManager.GetException("NotMinUppercaseLetters", MinimumUppercaseLetters);
                }
                throw new TorroVoException(SystemErrors.GetFormattedMessage("NotMinUppercaseLetters", MinimumUppercaseLetters.Value));
            }
            // char.IsLower also uses Unicode categories; "PassWord1" has 6 lowercase letters.
            if (MinimumLowercaseLetters != null && newPassword.Where(x => char.IsLower(x)).ToList().Count < MinimumLowercaseLetters.Value)
            {
                if (localizedStringManager != null)
                {
                    throw localizedStringManager.GetException("NotMinLowercaseLetters", MinimumLowercaseLetters);
                }
                throw new TorroVoException(SystemErrors.GetFormattedMessage("NotMinLowercaseLetters", MinimumLowercaseLetters.Value));
            }
            // char.IsDigit counts Unicode decimal digits, including non-ASCII ones.
            if (MinimumNumericCharacters != null && newPassword.Where(x => char.IsDigit(x)).ToList().Count < MinimumNumericCharacters.Value)
            {
                if (localizedStringManager != null)
                {
                    throw localizedStringManager.GetException("NotMinNumericCharacters", MinimumNumericCharacters);
                }
                throw new TorroVoException(SystemErrors.GetFormattedMessage("NotMinNumericCharacters", MinimumNumericCharacters.Value));
            }
            // The special-character rule is skipped when SpecialCharactersAllowed is null, empty
            // or whitespace, even if a minimum is set. Each password character found in the
            // allowed string counts, and repeats count each time. Example: "a!!b" with allowed
            // "!@" counts 2.
            if (MinimumSpecialCharacters != null && !string.IsNullOrWhiteSpace(SpecialCharactersAllowed) && newPassword.Where(x => SpecialCharactersAllowed.Contains(x)).ToList().Count < MinimumSpecialCharacters.Value)
            {
                if (localizedStringManager != null)
                {
                    throw localizedStringManager.GetException("NotMinSpecialCharacters", MinimumSpecialCharacters);
                }
                throw new TorroVoException(SystemErrors.GetFormattedMessage("NotMinSpecialCharacters", MinimumSpecialCharacters.Value));
            }
        }
    }
}
