/*
 * Issues and reads HMAC-SHA256 signed JWTs and turns their claims into a user context. Create
 * signs the user id, display name and token id claims with a key built from the ASCII bytes of
 * AppSettings.JwtSecret. The static Parse checks a token's signature against the same key and
 * passes the resulting principal to the constructor, which copies the recognised claims into
 * properties. IsValid then combines the expiry check with a non-empty user id.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.TenantConfig.Interface;
using System;
using System.Security.Claims;
using System.Text;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ConfigUserContext : IConfigUserContext
    {
        /// <summary>
        /// Claim type names shared by Create and Parse; renaming one breaks the round trip for
        /// tokens that were already issued.
        /// </summary>
        private static class TokenFields
        {
            public const string UserId = "uid";
            public const string ExpirationDate = "exp";
            public const string TokenId = "id";
        }

        public ConfigUserContext()
        {}

        public ConfigUserContext(ClaimsPrincipal claims)
        {
            Parse(claims);
        }

        public string UserFullName { get; set; }
        public Guid UserId { get; set; }
        public DateTime ExpireOn { get; set; }
        public Guid TokenId { get; set; }

        public bool HasExpired
        {
            get
            {
                // Compared in UTC; an unset ExpireOn is DateTime.MinValue, so a context with no
                // exp claim counts as expired.
                return this.ExpireOn < DateTime.UtcNow;
            }
        }

        public bool IsValid
        {
            get
            {
                // Both conditions are needed: a token without a uid claim leaves UserId as
                // Guid.Empty and is rejected even before it expires.
                return !this.HasExpired && !this.UserId.Equals(Guid.Empty);
            }
        }
        public Guid? RoleId { get; set; }

        private void Parse(ClaimsPrincipal claims)
        {
            // Each claim overwrites its property, so when a claim type appears twice the last one
            // wins; claims of any other type are ignored.
            claims.Claims.ForEach(x => {
                switch (x.Type)
                {
                    case ClaimTypes.Upn:
                        this.UserFullName = x.Value;
                        break;
                    case TokenFields.UserId:
                        // A value for which ToGuid yields null becomes Guid.Empty, which IsValid
                        // rejects.
                        this.UserId = x.Value.ToGuid().GetValueOrDefault();
                        break;
                    case TokenFields.ExpirationDate:
                        this.ExpireOn = GetExpiryDate(x.Value);
                        break;
                    case TokenFields.TokenId:
                        this.TokenId = x.Value.ToGuid().GetValueOrDefault();
                        break;
                }
            });
        }

        private DateTime GetExpiryDate(string unixSeconds)
        {
            try
            {
                // exp holds seconds since the Unix epoch; any conversion failure returns
                // DateTime.MinValue, which HasExpired treats as already expired.
                var epoch = DateTimeOffset.FromUnixTimeSeconds(unixSeconds.ToInt());
                return epoch.UtcDateTime;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static IConfigUserContext Parse(string token)
        {
            try
            {
                if (token.IsEmpty())
                    return null;

                var secret = AppSettings.JwtSecret;
                var key = Encoding.ASCII.GetBytes(secret);
                var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();

                var validateParameters = new Microsoft.IdentityModel.Tokens.TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false
                };
                Microsoft.IdentityModel.Tokens.SecurityToken outToken;
                // ValidateToken throws when the signature does not match the key or the token is
                // otherwise rejected; the catch logs the exception and the method returns null, so
                // callers check for null rather than catching.
                var validated = handler.ValidateToken(token, validateParameters, out outToken);
                
                return new ConfigUserContext(validated);
            }
            catch (Exception ex)
            {
                Logger.TraceError(ex);
            }

            return null;
        }

        public static string Create(DateTime expiryDate, Guid userId, Guid tokenId, string userFullName)
        {
            var secret = AppSettings.JwtSecret;
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            var key = Encoding.ASCII.GetBytes(secret);
            var tokenDescriptor = new Microsoft.IdentityModel.Tokens.SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new Claim[]
                {
                    new Claim(TokenFields.UserId, userId.ToString()),
                    new Claim(ClaimTypes.Upn, userFullName),
                    new Claim(TokenFields.TokenId, tokenId.ToString())
                }),
                Expires = expiryDate,
                SigningCredentials = new Microsoft.IdentityModel.Tokens.SigningCredentials(new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(key), Microsoft.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256Signature)
            };
            var token = handler.CreateToken(tokenDescriptor);
            return handler.WriteToken(token);
        }
    }
}
