// The stand-in server's data: kept in memory, seeded from the JSON files in Data/.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.IdentityModel.Tokens;

namespace Stubs.Backend
{
    public class Account
    {
        public int usuarioId { get; set; }
        public string username { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string nombre { get; set; }
        public string apPaterno { get; set; }
        public string apMaterno { get; set; }
        public string fechaNac { get; set; }
        public string genero { get; set; }
        public string telefono { get; set; }
        public string membresiaId { get; set; }
        public string padreId { get; set; }
        public string crmId { get; set; }
        public string ehtId { get; set; }
        public string ethToken { get; set; }
        public string hraToken { get; set; }
        public string fotoURL { get; set; }
        public string encuestaId { get; set; }
        public string facebookId { get; set; }
        public string appleId { get; set; }
        public string country { get; set; }
        public string state { get; set; }
        public string city { get; set; }
        public string colony { get; set; }
        public string address { get; set; }
        public string codepost { get; set; }
        public string firebaseid { get; set; }
        /// <summary>Two-step sign-in is on.</summary>
        public bool twoFactor { get; set; }
        /// <summary>Until when the offer to turn two-step sign-in on is put off.</summary>
        public DateTime? twoFactorOfferUntil { get; set; }
        public int failedLogins { get; set; }
        public bool blocked { get; set; }
        /// <summary>usuarioIds of the relatives on this account.</summary>
        public List<int> family { get; set; } = new List<int>();
        public Protocol protocol { get; set; }

        /// <summary>The profile as the app reads it after signing in.</summary>
        public Dictionary<string, string> Profile(string token) => new Dictionary<string, string>
        {
            ["usuarioId"] = usuarioId.ToString(),
            ["username"] = username,
            ["email"] = email,
            ["nombre"] = nombre,
            ["apPaterno"] = apPaterno,
            ["apMaterno"] = apMaterno,
            ["fechaNac"] = fechaNac,
            ["genero"] = genero,
            ["telefono"] = telefono,
            ["membresiaId"] = membresiaId ?? "NULL",
            ["padreId"] = padreId,
            ["crmId"] = crmId,
            ["ehtId"] = ehtId,
            ["ethToken"] = ethToken,
            ["hraToken"] = hraToken,
            ["fotoURL"] = fotoURL,
            ["encuestaId"] = encuestaId,
            ["password"] = password,
            ["country"] = country,
            ["state"] = state,
            ["city"] = city,
            ["colony"] = colony,
            ["address"] = address,
            ["codepost"] = codepost,
            ["codigo"] = null,
            ["token"] = token,
        };
    }

    public class Protocol
    {
        public string monitoringPlanId { get; set; }
        public string nombre { get; set; }
    }

    public class Membership
    {
        public string membresiaId { get; set; }
        public string fechaInicio { get; set; }
        public string fechaFin { get; set; }
        public int monto { get; set; }
        public string tarjeta { get; set; }
        public string tipoTarjeta { get; set; }
        public string tipoMembresia { get; set; }
        public string plan { get; set; }
        public int requisitionId { get; set; }
        public List<string> family { get; set; } = new List<string>();
    }

    /// <summary>A company that gives its staff memberships (a requisition of the rpm host).</summary>
    public class Company
    {
        public int requisitionId { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string logo { get; set; }
        public string code { get; set; }
        /// <summary>SUCCESSFUL while the company keeps its staff's memberships; UNSUCCESSFUL once revoked.</summary>
        public string status { get; set; }
    }

    public class AppVersion
    {
        public string version { get; set; }
        public string since { get; set; }
        public bool forceUpgrade { get; set; }
        public bool recommendUpgrade { get; set; }
        public List<string> os { get; set; }
    }

    public class Settings
    {
        public string apiKey { get; set; }
        public string twilioApiKey { get; set; }
        public int maxFailedLogins { get; set; }
        public string adminUsername { get; set; }
        public string adminPassword { get; set; }
        public TwilioSettings twilio { get; set; }
    }

    /// <summary>The Twilio account the media channels use (what getTwilioCredentials hands out).</summary>
    public class TwilioSettings
    {
        public string accountSid { get; set; }
        public string authToken { get; set; }
        public string apiKey { get; set; }
        public string apiSecret { get; set; }
        public string chatServiceSid { get; set; }
    }

    /// <summary>What a Twilio access token grants: an identity, "chat" or "video", and a room.</summary>
    public class AccessGrant
    {
        public string identity;
        public string grant;
        public string room;
    }

    public class Otp
    {
        public string code;
        public string action;
        public int usuarioId;
        public DateTime expires;
    }

    public partial class Store
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Membership> Memberships { get; set; } = new List<Membership>();
        public List<Company> Companies { get; set; } = new List<Company>();
        public AppVersion Version { get; set; }
        public Settings Settings { get; set; }
        public readonly List<Otp> Otps = new List<Otp>();
        /// <summary>Codes that a real server e-mails or texts: printed on the console, kept for tests.</summary>
        public readonly List<(string To, string Text)> Sent = new List<(string, string)>();
        /// <summary>usuarioIds of the accounts whose password recovery code was verified.</summary>
        public readonly HashSet<int> Recovering = new HashSet<int>();
        /// <summary>The Twilio chat service's channels and events.</summary>
        public readonly ChatState Chat = new ChatState();

        readonly SymmetricSecurityKey key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N")));
        readonly Random random = new Random();

        public static T Read<T>(string dir, string file) =>
            JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(dir, file)), BackendHost.Json);

        /// <summary>The items of every file named like the pattern (accounts.json, accounts.family.json...).</summary>
        public static List<T> ReadAll<T>(string dir, string pattern) =>
            Directory.GetFiles(dir, pattern).OrderBy(f => f).SelectMany(f => Read<List<T>>(dir, Path.GetFileName(f))).ToList();

        public static Store Load(string dir)
        {
            var store = new Store
            {
                Accounts = ReadAll<Account>(dir, "accounts*.json"),
                Memberships = ReadAll<Membership>(dir, "memberships*.json"),
                Companies = ReadAll<Company>(dir, "companies*.json"),
                Version = Read<AppVersion>(dir, "version.json"),
                Settings = Read<Settings>(dir, "settings.json"),
            };
            store.DataDir = dir;
            return store;
        }

        /// <summary>The seed files' folder; each area reads its own seed data from it when it is mapped.</summary>
        public string DataDir { get; private set; }

        public Account FindAccount(string usernameOrEmail) =>
            Accounts.FirstOrDefault(a => string.Equals(a.username, usernameOrEmail, StringComparison.OrdinalIgnoreCase)
                || string.Equals(a.email, usernameOrEmail, StringComparison.OrdinalIgnoreCase));

        public Account Account(int usuarioId) => Accounts.FirstOrDefault(a => a.usuarioId == usuarioId);

        public Membership Membership(string membresiaId) => Memberships.FirstOrDefault(m => m.membresiaId == membresiaId);

        /// <summary>Prints what a real server would send by e-mail or SMS.</summary>
        public void Send(string to, string text)
        {
            Sent.Add((to, text));
            Console.WriteLine($"[sent to {to}] {text}");
        }

        /// <summary>A new six-digit code for the account, valid for ten minutes.</summary>
        public string NewOtp(Account account, string action)
        {
            var code = random.Next(100000, 1000000).ToString();
            Otps.RemoveAll(o => o.usuarioId == account.usuarioId && o.action == action);
            Otps.Add(new Otp { code = code, action = action, usuarioId = account.usuarioId, expires = DateTime.UtcNow.AddMinutes(10) });
            return code;
        }

        /// <summary>A signed token for the account, valid for a day.</summary>
        public string Token(Account account)
        {
            var token = new JwtSecurityToken(
                claims: new[] { new Claim("sub", account.usuarioId.ToString()), new Claim("email", account.email ?? "") },
                expires: DateTime.UtcNow.AddDays(1),
                signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        /// <summary>A signed Twilio access token for an identity, valid for a day.</summary>
        public string AccessToken(string identity, string grant, string room)
        {
            var token = new JwtSecurityToken(
                issuer: "twilio",
                claims: new[] { new Claim("identity", identity ?? ""), new Claim("grant", grant ?? ""), new Claim("room", room ?? "") },
                expires: DateTime.UtcNow.AddDays(1),
                signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        /// <summary>What a Twilio access token grants; null for a bad or expired one.</summary>
        public AccessGrant AccessGrantOf(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            if (token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) token = token.Substring(7);
            try
            {
                var handler = new JwtSecurityTokenHandler { MapInboundClaims = false };
                var principal = handler.ValidateToken(token, new TokenValidationParameters
                {
                    IssuerSigningKey = key,
                    ValidIssuer = "twilio",
                    ValidateAudience = false,
                }, out _);
                return new AccessGrant
                {
                    identity = principal.FindFirst("identity").Value,
                    grant = principal.FindFirst("grant").Value,
                    room = principal.FindFirst("room")?.Value,
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The account a token was issued for; null for a bad or expired token.</summary>
        public Account AccountOf(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            if (token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) token = token.Substring(7);
            try
            {
                var handler = new JwtSecurityTokenHandler { MapInboundClaims = false };
                var principal = handler.ValidateToken(token, new TokenValidationParameters
                {
                    IssuerSigningKey = key,
                    ValidateIssuer = false,
                    ValidateAudience = false,
                }, out _);
                return Account(int.Parse(principal.FindFirst("sub").Value));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
