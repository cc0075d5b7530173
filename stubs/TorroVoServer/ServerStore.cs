// The TorroVo server stand-in (stubs/TorroVoServer): its data, read from TorroVoServer.data.json,
// and what it remembers while it runs (pending PINs, access tokens).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using LorvoVia.Foundation.Exceptions;
using Newtonsoft.Json;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities.WordAddIn;
using TorroVo.Sdk.SystemEntities.WordAddin;
using OAuthSettings = TorroVo.Sdk.SystemEntities.OAuthSettings;

namespace TorroVoServer
{
    public class ServerData
    {
        public string ApplicationKey { get; set; }
        public string ApplicationSecret { get; set; }
        /// <summary>Key of the HMAC that signs the tokens the /sso sign-in page issues.</summary>
        public string SsoSigningKey { get; set; }
        public int SessionMinutes { get; set; }
        public int SsoTokenMinutes { get; set; }
        public List<Tenant> Tenants { get; set; }
    }

    public class Tenant
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public OAuthSettings OAuthSettings { get; set; }
        public List<User> Users { get; set; }
        /// <summary>Accounts of the advanced-SSO identity provider, each mapped to a user.</summary>
        public List<SsoIdentity> SsoIdentities { get; set; }
        public List<Document> Documents { get; set; }
        public List<DocumentSection> DocumentSections { get; set; }
        public List<DocumentSectionQuestion> DocumentSectionQuestions { get; set; }
        public List<MailMergeTemplate> MailMergeTemplates { get; set; }
        /// <summary>Merge-field groups by the id of the business object a template merges from.</summary>
        public Dictionary<Guid, List<MailMergeFieldGroup>> MailMergeFields { get; set; }
    }

    public class User
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FullName { get; set; }
        public bool TwoFactor { get; set; }
    }

    public class SsoIdentity
    {
        public string Subject { get; set; }
        public string Password { get; set; }
        public Guid UserId { get; set; }
    }

    public class PendingPin
    {
        public User User { get; set; }
        public Tenant Tenant { get; set; }
        public string Code { get; set; }
    }

    public class Session
    {
        public User User { get; set; }
        public Tenant Tenant { get; set; }
        public DateTime ExpireOn { get; set; }
    }

    public static class ServerStore
    {
        public static ServerData Data { get; private set; }
        public static readonly ConcurrentDictionary<Guid, PendingPin> Pins = new ConcurrentDictionary<Guid, PendingPin>();
        public static readonly ConcurrentDictionary<string, Session> Sessions = new ConcurrentDictionary<string, Session>();

        /// <summary>Reads the data file; a relative AdvancedSSOUrl is taken from the server's own address.</summary>
        public static void Load(string path, string serverUrl)
        {
            Data = JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(path));
            foreach (var settings in Data.Tenants.Select(t => t.OAuthSettings).Where(s => !string.IsNullOrEmpty(s.AdvancedSSOUrl)))
                settings.AdvancedSSOUrl = new Uri(new Uri(serverUrl), settings.AdvancedSSOUrl).ToString().TrimEnd('/');
        }

        public static bool IsApplication(string key, string secret)
        {
            return key == Data.ApplicationKey && secret == Data.ApplicationSecret;
        }

        /// <summary>A non-empty id names the tenant; else the name does.</summary>
        public static Tenant FindTenant(Guid? id, string name)
        {
            return id.HasValue && id.Value != Guid.Empty
                ? Data.Tenants.FirstOrDefault(t => t.Id == id.Value)
                : Data.Tenants.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The session of a known, unexpired token; null otherwise.</summary>
        public static Session FindSession(string token)
        {
            return token != null && Sessions.TryGetValue(token, out var session) && session.ExpireOn > DateTime.UtcNow ? session : null;
        }

        /// <summary>Starts a session for the user and answers with its access token.</summary>
        public static AuthenticateResponse SignIn(User user, Tenant tenant)
        {
            var session = new Session { User = user, Tenant = tenant, ExpireOn = DateTime.UtcNow.AddMinutes(Data.SessionMinutes) };
            var token = RandomToken();
            Sessions[token] = session;
            var response = new AuthenticateResponse
            {
                IsAuthenticated = true,
                AccessToken = token,
                UserId = user.Id,
                UserFullName = user.FullName,
                ExpireOn = session.ExpireOn
            };
            SetInternal(response, nameof(AuthenticateResponse.TenantId), tenant.Id);
            return response;
        }

        /// <summary>Sets a property whose setter the SDK keeps internal.</summary>
        public static void SetInternal(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value);
        }

        public static T Fail<T>(T response, string message, string errorCode) where T : BaseServiceResponse
        {
            response.Exception = new FaultException(message, errorCode);
            return response;
        }

        /// <summary>The token-taking operations' answer: the tenant's rows, or an error for a bad token.</summary>
        public static RetrieveMultipleResponse<T> ForSession<T>(string token, Func<Tenant, IEnumerable<T>> rows)
        {
            var session = FindSession(token);
            if (session == null)
            {
                var response = new RetrieveMultipleResponse<T>();
                response.Exception = new FaultException("Invalid or expired access token.", "InvalidAccessToken") { InvalidAccessToken = true };
                return response;
            }
            return new RetrieveMultipleResponse<T> { BusinessDataCollection = rows(session.Tenant).ToList() };
        }

        public static string RandomToken()
        {
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return Base64Url(bytes);
        }

        public static string RandomPin()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
        }

        public static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
