/*
 * Issues and reads signed JWT access tokens that carry a user's session context. Create builds the
 * claim set from identifiers and signs it with a symmetric key taken from AppSettings.JwtSecret.
 * Parse(string) validates a token with the same key and passes the resulting principal to the
 * constructor, which copies each known claim onto a property. The TokenFields names are the shared
 * contract between writing and reading, so a token only round-trips when both sides use the same
 * names and the same secret.
 */
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using Microsoft.IdentityModel.Tokens;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    public class TorroVoAccessToken : IUserContext
    {
        public TorroVoAccessToken()
        { }

        /// <summary>
        /// Fills properties from the principal's claims; any property with no matching claim keeps
        /// its default.
        /// </summary>
        public TorroVoAccessToken(ClaimsPrincipal claims)
        {
            this.Parse(claims);
        }


        public string UserName { get; set; }

        public string UserFullName { get; set; }

        public Guid? ApplicationId { get; set; }


        public Guid? EnvironmentId { get; set; }


        public Guid? LanguageId { get; set; }


        public Guid? DeviceId { get; set; }


        public Guid? AccessAuditId { get; set; }


        public Guid? TokenId { get; set; }


        public Guid UserId { get; set; }


        public DateTime ExpireOn { get; set; }


        public string TenantName { get; set; }


        public string TenantVersion { get; set; }


        /// <summary>
        /// GetExpiryDate sets ExpireOn as UTC, so it is compared with UtcNow; an instance with no
        /// exp claim keeps DateTime.MinValue and counts as expired.
        /// </summary>
        public bool HasExpired
        {
            get { return (this.ExpireOn < DateTime.UtcNow); }
        }

        /// <summary>
        /// True only when the token is unexpired and has application, environment and token ids
        /// plus a non-empty user id; any single missing value gives false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!this.HasExpired)
                {
                    if (this.ApplicationId.HasValue)
                    {
                        if (this.EnvironmentId.HasValue)
                        {
                            if (!this.UserId.Equals(Guid.Empty))
                            {
                                if (this.TokenId.HasValue)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Claims whose types are not in the switch are ignored; if a type appears twice, the later
        /// claim overwrites the earlier value.
        /// </summary>
        void Parse(ClaimsPrincipal claims)
        {
            claims.Claims.ForEach((x) =>
            {
                switch (x.Type)
                {
                    case ClaimTypes.Upn:
                        this.UserName = x.Value;
                        break;
                    case TokenFields.ApplicationId:
                        this.ApplicationId = x.Value.ToGuid();
                        break;
                    case TokenFields.EnvironmentId:
                        this.EnvironmentId = x.Value.ToGuid();
                        break;
                    case TokenFields.LanguageId:
                        this.LanguageId = x.Value.ToGuid();
                        break;
                    case TokenFields.DeviceId:
                        this.DeviceId = x.Value.ToGuid();
                        break;
                    case TokenFields.UserId:
                        // UserId is not nullable, so a missing or unparseable uid becomes
                        // Guid.Empty, which IsValid then rejects.
                        this.UserId = x.Value.ToGuid().GetValueOrDefault();
                        break;
                    case TokenFields.TokenId:
                        this.TokenId = x.Value.ToGuid();
                        break;
                    case TokenFields.ExpirationDate:
                        this.ExpireOn = GetExpiryDate(x.Value);
                        break;
                    case TokenFields.TenantName:
                        this.TenantName = x.Value;
                        break;
                    case TokenFields.TenantVersion:
                        this.TenantVersion = x.Value;
                        break;
                }
            });
        }

        /// <summary>
        /// The exp claim holds seconds since the Unix epoch and is written by the JWT handler from
        /// the descriptor's Expires. Any conversion failure returns DateTime.MinValue, which makes
        /// the token read as expired.
        /// </summary>
        private DateTime GetExpiryDate(string unixSeconds)
        {
            try
            {
                var dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(unixSeconds.ToInt());
                return dateTimeOffset.UtcDateTime;
            }
            catch
            { return DateTime.MinValue; }
        }

        /// <summary>
        /// Returns null for an empty token and for a SecurityTokenException without logging; that
        /// covers a bad signature and, under the library's default lifetime check, expiry. Any
        /// other exception is logged and also yields null.
        /// </summary>
        internal static TorroVoAccessToken Parse(string token)
        {
            try
            {
                if (token.IsEmpty())
                { return null; }

                var jwtSecret = AppSettings.JwtSecret;
                var key = Encoding.ASCII.GetBytes(jwtSecret);
                var tokenHandler = new JwtSecurityTokenHandler();
                Microsoft.IdentityModel.Tokens.SecurityToken securityToken;
                // Validation checks the signature against the same ASCII-encoded secret that
                // Create uses; issuer and audience checks are turned off.
                var principal = tokenHandler.ValidateToken(token, new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                },out securityToken);
                return new TorroVoAccessToken(principal);
            }
            catch (SecurityTokenException)
            { return null; }
            catch (Exception err)
            {
                Logger.TraceError(err);
            }
            return null;
        }
        /// <summary>
        /// Every argument except username and userDeviceId always becomes a claim. The token is
        /// signed with HMAC-SHA256 over the ASCII bytes of the secret and serialized to compact JWT
        /// text.
        /// </summary>
        internal static String Create(Guid tokenId, DateTime expiryDate, Guid systemUserId, String username, Guid languageId, Guid environmentId, Guid applicationId, Guid? userDeviceId, string tenantName, string tenantVersion)
        {
            var jwtSecret = AppSettings.JwtSecret;
            var tokenHandler = new JwtSecurityTokenHandler();
            var key = Encoding.ASCII.GetBytes(jwtSecret);
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new[]
                {
                new Claim(TokenFields.UserId, systemUserId.ToString()),
                 new Claim(TokenFields.LanguageId, languageId.ToString()),
                 new Claim(TokenFields.TokenId, tokenId.ToString()),
                 new Claim(TokenFields.EnvironmentId, environmentId.ToString()),
                 new Claim(TokenFields.ApplicationId, applicationId.ToString()),
                 new Claim(TokenFields.TenantName, tenantName),
                 new Claim(TokenFields.TenantVersion, tenantVersion)
                }),
                Expires = expiryDate,
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256")
            };
            // The Upn and DeviceId claims are added only when present, so a parsed token leaves
            // UserName or DeviceId unset when they were omitted.
            if(username.IsNotEmpty())
            {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Upn, username));
            }
            if (userDeviceId.HasValue)
            {
                tokenDescriptor.Subject.AddClaim(new Claim(TokenFields.DeviceId, userDeviceId.GetValueOrDefault().ToString()));
            }
            var token = tokenHandler.CreateToken(tokenDescriptor);
            return tokenHandler.WriteToken(token);
        }
        /// <summary>
        /// Create writes these claim names and Parse matches them, so renaming one makes tokens
        /// issued before the change lose that value when read.
        /// </summary>
        private static class TokenFields
        {
            public const string ApplicationId = "appid";
            public const string EnvironmentId = "env";
            public const string LanguageId = "lan";
            public const string DeviceId = "DeviceId";
            public const string UserId = "uid";
            public const string TokenId = "id";
            public const string ExpirationDate = "exp";
            public const string TenantName = "name";
            public const string TenantVersion = "ver";
        }
    }
}
