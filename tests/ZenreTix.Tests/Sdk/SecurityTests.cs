/*
 * Checks the SDK's security pieces: a signed token is created and parsed back or refused, a
 * security token's JSON fields become merged and per-profile privilege lookups, and an
 * authentication provider's password minimums are enforced and described. The password tests run
 * each rule set twice. With no string manager they get plain English text. With a proxy-backed
 * manager that echoes keys and formats errors as "code:argument" they get keyed output, so the two
 * can be told apart.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Security;
using TorroVo.Sdk.TenantConfig.Entities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class SecurityTests
    {
        private static readonly Guid UserId = new Guid("a1b2c3d4-0000-4000-8000-000000000001");
        private static readonly Guid TokenId = new Guid("a1b2c3d4-0000-4000-8000-000000000002");

        #region JWT issue and parse

        [Fact]
        public void IssuedTokenParsesBackToTheSameUser()
        {
            // An expiry an hour ahead keeps the parsed context valid.
            var expiry = DateTime.UtcNow.AddHours(1);

            var context = ConfigUserContext.Parse(ConfigUserContext.Create(expiry, UserId, TokenId, "Ann Smith"));

            Assert.NotNull(context);
            Assert.Equal(UserId, context.UserId);
            Assert.Equal(TokenId, context.TokenId);
            Assert.Equal("Ann Smith", context.UserFullName);
            // The parsed expiry keeps only whole seconds, so the expected value is rebuilt without
            // milliseconds; 10:15:30.789 is expected back as 10:15:30.
            Assert.Equal(new DateTime(expiry.Year, expiry.Month, expiry.Day, expiry.Hour, expiry.Minute, expiry.Second), context.ExpireOn);
            Assert.True(context.IsValid);
        }

        [Fact]
        public void TamperedOrEmptyTokensDoNotParse()
        {
            var token = ConfigUserContext.Create(DateTime.UtcNow.AddHours(1), UserId, TokenId, "Ann");
            // The token has three dot-separated parts. Reversing the last part's characters
            // changes the signature but keeps the header and payload, and Parse then returns null,
            // as it does for an empty string.
            var parts = token.Split('.');
            var forged = parts[0] + "." + parts[1] + "." + new string(parts[2].Reverse().ToArray());

            Assert.Null(ConfigUserContext.Parse(forged));
            Assert.Null(ConfigUserContext.Parse(""));
            // A token for an empty user id still parses to a context, but that context reports
            // itself invalid.
            Assert.False(ConfigUserContext.Parse(ConfigUserContext.Create(DateTime.UtcNow.AddHours(1), Guid.Empty, TokenId, "Ann")).IsValid);
        }

        #endregion

        #region privileges from a security token

        private const string ProfileA = "11111111-0000-4000-8000-000000000001";
        private const string ProfileB = "11111111-0000-4000-8000-000000000002";
        private const string Person = "22222222-0000-4000-8000-000000000001";

        [Fact]
        public void TokenMergesProfilePrivilegesToTheHighestLevel()
        {
            // ProfileA's row and two ProfileB rows all grant rights on the same person object at
            // differing levels, and the team list names ProfileB twice.
            var token = new SecurityToken
            {
                BusinessObjectPrivilegesJson = "[" +
                    $"{{\"pId\":\"{ProfileA}\",\"id\":\"{Person}\",\"name\":\"person\",\"view\":1,\"edit\":3}}," +
                    $"{{\"pId\":\"{ProfileB}\",\"id\":\"{Person}\",\"name\":\"person\",\"view\":2,\"edit\":0,\"delete\":1}}," +
                    $"{{\"pId\":\"{ProfileB}\",\"id\":\"{Person}\",\"name\":\"person\",\"view\":4}}]",
                TaskPrivilegesJson = "[{\"id\":\"33333333-0000-4000-8000-000000000001\",\"code\":7},{\"id\":\"33333333-0000-4000-8000-000000000002\",\"code\":9}]",
                UserSecurityProfilesJson = $"[\"{ProfileA}\"]",
                TeamSecurityProfilesJson = $"[{{\"id\":\"{Person}\",\"profile\":\"{ProfileB}\"}},{{\"id\":\"{ProfileA}\",\"profile\":\"{ProfileB}\"}}]",
                FieldPrivilegesJson = $"[{{\"id\":\"{Person}\",\"view\":true,\"edit\":false}}]",
                DataRestrictionsJson = $"[{{\"id\":\"{ProfileA}\",\"type\":2}}]",
            };

            // The row name "person" is found under "PERSON". Merging takes each right's highest
            // level over every row: view max(1, 2, 4) = 4, edit max(3, 0) = 3, and delete 1 from
            // the only row that sets it.
            var merged = token.BusinessObjectNamePrivilges["PERSON"];
            // The lookup for one profile and object returns ProfileB's first row (view 2, edit 0),
            // and the later ProfileB row with view 4 does not change it.
            var own = token.GetBusinessObjectPrivilege(new Guid(ProfileB), new Guid(Person));

            Assert.Equal(new int?[] { 4, 3, 1 }, new[] { merged.ViewPrivilegeId, merged.EditPrivilegeId, merged.DeletePrivilegeId });
            Assert.Same(merged, token.BusinessObjectIdPrivilges[new Guid(Person)]);
            Assert.Equal(new int?[] { 2, 0 }, new[] { own.ViewPrivilegeId, own.EditPrivilegeId });
            Assert.Null(token.GetBusinessObjectPrivilege(new Guid(ProfileA), new Guid(ProfileB)));
            Assert.Equal(new[] { 7, 9 }, token.TaskCodePrivileges);
            Assert.Equal(new[] { new Guid(ProfileA) }, token.UserProfileIds);
            // Both team entries point at ProfileB, and the distinct profile list holds it once.
            Assert.Equal(new[] { new Guid(ProfileB) }, token.TeamProfileIds);
            Assert.Equal(new[] { new Guid(ProfileB) }, token.GetTeamProfiles(new Guid(Person)));
            Assert.False(token.FieldPrivilges[new Guid(Person)].Edit);
            Assert.Equal(2, (int)token.DataRestrictions[new Guid(ProfileA)]);
        }

        [Fact]
        public void TokenWithoutPrivilegeJsonGivesEmptyLookups()
        {
            // With no JSON set, every lookup is empty rather than null.
            var token = new SecurityToken();

            Assert.Empty(token.BusinessObjectIdPrivilges);
            Assert.Empty(token.ProfileBusinessObjectPrivilege);
            Assert.Empty(token.TaskIdPrivileges);
            Assert.Empty(token.TeamIds);
            Assert.Empty(token.FieldPrivilges);
            Assert.Null(token.GetBusinessObjectPrivilege(Guid.NewGuid(), Guid.NewGuid()));
        }

        #endregion

        #region password policy

        /// <summary>
        /// "Abcde1!#" meets this policy exactly: 8 characters, 1 capital, 4 lower case letters, 1
        /// digit and the 2 allowed specials.
        /// </summary>
        private static readonly AuthenticationProvider Provider = new AuthenticationProvider
        {
            MinimumPasswordLength = 8, MinimumUppercaseLetters = 1, MinimumLowercaseLetters = 2,
            MinimumNumericCharacters = 1, MinimumSpecialCharacters = 2, SpecialCharactersAllowed = "!#"
        };

        [Fact]
        public void ProviderRulesAcceptAStrongPasswordAndDescribeEachRule()
        {
            // A null string manager makes the rule messages plain English.
            var rules = Provider.GetPasswordRules(null);

            rules.ValidateNewPassword("Abcde1!#", null);
            Assert.Equal("A minimum of 8 characters", rules.MinimumPasswordLengthMessage);
            Assert.Equal("A minimum of 1 capital letters", rules.MinimumUppercaseLettersMessage);
            Assert.Equal("A minimum of 2 lower case letters", rules.MinimumLowercaseLettersMessage);
            Assert.Equal("A minimum of 1 numeric characters", rules.MinimumNumericCharactersMessage);
            Assert.Equal("A minimum of 2 of the following special characters: !#", rules.MinimumSpecialCharactersMessage);
        }

        /// <summary>
        /// Each password breaks a rule. "Ab1!#" breaks both length and lower case, but only length
        /// is reported, so length is checked first. In "Abcdef1!$" the "$" is outside the allowed
        /// set, which leaves one special where two are needed.
        /// </summary>
        [Theory]
        [InlineData("Ab1!#", "NotMinRequiredLength", "8", "Please provide value greater than or equal to 8 characters for Password.")]
        [InlineData("abcdef1!#", "NotMinUppercaseLetters", "1", "Please provide at least 1 uppercase letters for Password.")]
        [InlineData("ABCDEf1!#", "NotMinLowercaseLetters", "2", "Please provide at least 2 lowercase letters for Password.")]
        [InlineData("Abcdefg!#", "NotMinNumericCharacters", "1", "Please provide at least 1 numeric characters for Password.")]
        [InlineData("Abcdef1!$", "NotMinSpecialCharacters", "2", "Please provide at least 2 special characters for Password.")]
        public void FirstBrokenRuleIsReported(string password, string errorCode, string minimum, string message)
        {
            var rules = Provider.GetPasswordRules(null);

            // The same failure is raised twice. With no manager the message is English, and
            // through the proxy it is the error code and the minimum joined by a colon.
            var plain = Assert.Throws<TorroVoException>(() => rules.ValidateNewPassword(password, null));
            var localized = Assert.Throws<TorroVoException>(() => rules.ValidateNewPassword(password, Localized.Create()));

            Assert.Equal(message, plain.Message);
            Assert.Equal(errorCode + ":" + minimum, localized.Message);
        }

        [Fact]
        public void UnsetOrZeroMinimumsSwitchRulesAndMessagesOff()
        {
            // A zero length and an unset uppercase minimum switch those rules off. With only a
            // space allowed, the special-character rule is off too despite its minimum of 3, so
            // the empty password passes and the matching messages are null.
            var provider = new AuthenticationProvider { MinimumPasswordLength = 0, MinimumSpecialCharacters = 3, SpecialCharactersAllowed = " " };

            var rules = provider.GetPasswordRules(Localized.Create());
            rules.ValidateNewPassword("", null);

            Assert.Null(rules.MinimumPasswordLengthMessage);
            Assert.Null(rules.MinimumSpecialCharactersMessage);
            Assert.Null(rules.MinimumUppercaseLettersMessage);
            // Through the proxy the numeric message is its resource key, because the proxy returns
            // whatever key it is asked for.
            Assert.Equal("Widget.PasswordPromptControl.MinNum", Provider.GetPasswordRules(Localized.Create()).MinimumNumericCharactersMessage);
        }

        /// <summary>The caller's localized-string manager: texts by key, errors as "code:args".</summary>
        private class Localized : RealProxy
        {
            private Localized() : base(typeof(ILocalizedStringManager)) { }

            public static ILocalizedStringManager Create() => (ILocalizedStringManager)new Localized().GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // GetException yields an exception whose message is the first argument, a colon
                // and the first element of the argument array. Any other call returns its first
                // argument as the text.
                object result = call.MethodName == nameof(ILocalizedStringManager.GetException)
                    ? new TorroVoException(call.Args[0] + ":" + ((object[])call.Args[1])[0])
                    : (object)(string)call.Args[0];
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        #endregion
    }
}
